/*
 * Holds an enum state as an int so it can be changed with Interlocked.CompareExchange.
 * TryTransition moves from an expected state to a new one only if no other thread moved it first;
 * Transition does the same but throws when the expected state no longer holds. AsyncResult and
 * DeferredHttpRequest use it so that completion happens once.
 */
#region Using Directives

using System;
using System.Threading;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class EnumSentinel<TEnum> where TEnum : struct, IConvertible
    {
        #region Private Data Members

        volatile int mState;

        #endregion

        #region Constructors/Destructor

        public EnumSentinel(TEnum state)
        {
            mState = state.ToInt32(null);
        }

        #endregion

        #region Properties/Indexers/Events

        public TEnum State
        {
            // Converts the stored number back to the enum on each read, so a number with no named
            // member still comes back as a value of TEnum.
            get { return (TEnum)Enum.ToObject(typeof(TEnum), mState); }
        }

        #endregion

        #region Methods

        public void Transition(TEnum newState, TEnum oldState)
        {
            if (!TryTransition(newState, oldState))
            {
                // The message reads State again, so under contention it may show a state later
                // than the one that made the exchange fail.
                throw new InvalidOperationException("Expected state " + oldState + " but was " + State);
            }
        }

        /// <summary>
        /// Moves to newState only if the current state is oldState; tells whether it did.
        /// </summary>
        public bool TryTransition(TEnum newState, TEnum oldState)
        {
            int expected = oldState.ToInt32(null);
            return Interlocked.CompareExchange(ref mState, newState.ToInt32(null), expected) == expected;
        }

        #endregion
    }
}

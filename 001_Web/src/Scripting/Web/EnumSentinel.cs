#region Using Directives

using System;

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
        }

        #endregion

        #region Properties/Indexers/Events

        public TEnum State
        {
            get;
        }

        #endregion

        #region Methods

        public void Transition(TEnum newState, TEnum oldState)
        {
        }

        #endregion
    }
}

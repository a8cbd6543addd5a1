/*
 * Wraps one reference so it can be read through a volatile field and swapped atomically; Exchange
 * with null takes sole possession of whatever was held, which is how timer registrations and
 * stores are handed between threads.
 */
using System.Threading;

namespace LORNEREX.Mobile.Net
{
    public sealed class InterlockedObject<T> where T : class
    {
        #region Private Data Members

        volatile object mObject;

        #endregion

        #region Constructors/Destructor

        public InterlockedObject(T value = null)
        {
            mObject = value;
        }

        #endregion

        #region Properties/Indexers/Events

        public T Value
        {
            get { return (T)mObject; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the value and returns the previous one, atomically.
        /// </summary>
        public T Exchange(T value)
        {
            return (T)Interlocked.Exchange(ref mObject, value);
        }

        #endregion
    }
}

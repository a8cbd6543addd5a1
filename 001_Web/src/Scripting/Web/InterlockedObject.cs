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
        }

        #endregion

        #region Properties/Indexers/Events

        public T Value
        {
            get;
        }

        #endregion
    }
}

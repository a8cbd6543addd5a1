#region Using Directives


#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class ThreadPoolScheduler : AsyncCallbackScheduler
    {
        #region Private Data Members

        static ThreadPoolScheduler m_defaultScheduler;

        #endregion

        #region Constructors/Destructor

        public ThreadPoolScheduler()
        {
        }

        static ThreadPoolScheduler()
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public static ThreadPoolScheduler DefaultScheduler
        {
            get;
        }

        #endregion

        #region Methods

        protected override void Schedule(DeferredAsyncCallback deferredCallback)
        {
        }

        #endregion

        #region Private Methods

        void ThreadPoolCallback(object state)
        {
        }

        #endregion
    }
}

/*
 * Runs scheduled callbacks on thread-pool threads. Schedule queues each DeferredAsyncCallback as a
 * work item, and the work item runs it through the base class, which reports exceptions through
 * InvocationException. DefaultScheduler is one shared instance made by the static constructor.
 */
#region Using Directives

using System.Threading;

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
            m_defaultScheduler = new ThreadPoolScheduler();
        }

        #endregion

        #region Properties/Indexers/Events

        public static ThreadPoolScheduler DefaultScheduler
        {
            get { return m_defaultScheduler; }
        }

        #endregion

        #region Methods

        protected override void Schedule(DeferredAsyncCallback deferredCallback)
        {
            // Callbacks may run in any order, and several may run at the same time on different
            // threads.
            ThreadPool.QueueUserWorkItem(ThreadPoolCallback, deferredCallback);
        }

        #endregion

        #region Private Methods

        void ThreadPoolCallback(object state)
        {
            InvokeCallback((DeferredAsyncCallback)state);
        }

        #endregion
    }
}

#region Using Directives

using LORNEREX.Mobile.Net.Collections;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class AsyncCallbackDispatcher : AsyncCallbackScheduler
    {
        #region Private Data Members

        readonly ConcurrentQueue<DeferredAsyncCallback> mPendingCallbacks = new ConcurrentQueue<DeferredAsyncCallback>();

        #endregion

        #region Constructors/Destructor

        public AsyncCallbackDispatcher()
        {
        }

        #endregion

        #region Methods

        protected override void Schedule(DeferredAsyncCallback deferredCallback)
        {
            mPendingCallbacks.Enqueue(deferredCallback);
        }

        #endregion
    }
}

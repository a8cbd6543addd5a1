namespace LORNEREX.Mobile.Net
{
    /// <summary>
    /// Runs each callback at once, on the thread that completes the operation.
    /// </summary>
    public sealed class CallbackScheduler : AsyncCallbackScheduler
    {
        #region Private Data Members

        /// <summary>
        /// One shared instance. It holds no state of its own beyond the InvocationException
        /// subscribers.
        /// </summary>
        static readonly CallbackScheduler mCurrentThread = new CallbackScheduler();

        #endregion

        #region Properties/Indexers/Events

        public static CallbackScheduler CurrentThread
        {
            get { return mCurrentThread; }
        }

        #endregion

        #region Methods

        protected override void Schedule(DeferredAsyncCallback deferredCallback)
        {
            // Runs inline, so the completing thread waits for the callback. Failures go to
            // InvocationException.
            InvokeCallback(deferredCallback);
        }

        #endregion
    }
}

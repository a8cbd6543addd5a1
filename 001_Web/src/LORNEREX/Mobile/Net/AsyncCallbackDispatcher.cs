#region Using Directives

using System;
using System.Collections.Generic;
using LORNEREX.Mobile.Net.Collections;

#endregion

namespace LORNEREX.Mobile.Net
{
    /// <summary>
    /// Holds completed callbacks until the owner calls Dispatch, so they run on the owner's thread
    /// rather than on the thread that completed the operation.
    /// </summary>
    public sealed class AsyncCallbackDispatcher : AsyncCallbackScheduler
    {
        #region Private Data Members

        readonly ConcurrentQueue<DeferredAsyncCallback> mPendingCallbacks = new ConcurrentQueue<DeferredAsyncCallback>();
        readonly Dictionary<IAsyncResult, object> mPushedStates = new Dictionary<IAsyncResult, object>();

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

        /// <summary>
        /// Runs every callback scheduled so far, on the calling thread.
        /// </summary>
        public void Dispatch()
        {
            // DequeueAll takes a snapshot, so callbacks scheduled while these run wait for the
            // next Dispatch.
            foreach (DeferredAsyncCallback deferredCallback in mPendingCallbacks.DequeueAll())
            {
                InvokeCallback(deferredCallback);
            }
        }

        /// <summary>
        /// Runs the callbacks scheduled for this asynchronous result, on the calling thread; the others stay queued.
        /// </summary>
        public void Dispatch(IAsyncResult asyncResult)
        {
            foreach (DeferredAsyncCallback deferredCallback in mPendingCallbacks.DequeueAll())
            {
                if (deferredCallback.AsyncResult == asyncResult)
                {
                    InvokeCallback(deferredCallback);
                }
                else
                {
                    // Others go back to the queue. Callbacks that arrive meanwhile may land before
                    // them, so their order against new ones is not kept.
                    mPendingCallbacks.Enqueue(deferredCallback);
                }
            }
        }

        /// <summary>
        /// Gives the callback to pass to an asynchronous operation: on completion the state is kept for
        /// Release and the callback is scheduled on this dispatcher.
        /// </summary>
        public AsyncCallback PushCallback(AsyncCallback callback, object state)
        {
            return delegate(IAsyncResult asyncResult)
            {
                lock (mPushedStates)
                {
                    // Keyed by the result, so a second completion with the same result replaces
                    // the earlier state.
                    mPushedStates[asyncResult] = state;
                }
                Schedule(callback, asyncResult);
            };
        }

        /// <summary>
        /// Takes back the state pushed with the callback of this asynchronous result, as the callback it carries.
        /// </summary>
        public AsyncCallback Release(IAsyncResult asyncResult)
        {
            object state;
            lock (mPushedStates)
            {
                if (mPushedStates.TryGetValue(asyncResult, out state))
                {
                    mPushedStates.Remove(asyncResult);
                }
            }
            // Null when nothing was pushed for this result, when it was already released, or when
            // the pushed state is not a callback.
            return state as AsyncCallback;
        }

        #endregion
    }
}

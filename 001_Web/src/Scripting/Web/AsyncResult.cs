#region Using Directives

using System;
using System.Diagnostics;
using System.Threading;

#endregion

namespace LORNEREX.Mobile.Net
{
    #region Async Result States

    internal enum AsyncResultState
    {
        Processing,
        Completing,
        Completed
    }

    #endregion

    public abstract class AsyncResult<C> : IAsyncResult
    {
        #region Private Data Members

        EnumSentinel<AsyncResultState> mSentinel;
        readonly ManualResetEvent mAsyncWaitHandle;
        readonly C mContext;
        readonly IAsyncCallbackScheduler mScheduler;
        readonly AsyncCallback mCallback;
        readonly object mState;
        readonly Stopwatch mDuration;
        Exception mException;
        bool mSynchronous;

        #endregion

        #region Constructors/Destructor

        public AsyncResult(C context, AsyncCallback callback, object state, IAsyncCallbackScheduler scheduler)
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public C Context
        {
            get;
        }

        public Exception Exception
        {
            get;
        }

        #region IAsyncResult Members

        public object AsyncState
        {
            get;
        }

        public WaitHandle AsyncWaitHandle
        {
            get;
        }

        public bool CompletedSynchronously
        {
            get;
        }

        public bool IsCompleted
        {
            get;
        }

        #endregion

        #endregion

        #region Methods

        protected void Complete(Exception exception, bool synchronous)
        {
        }

        protected void Complete(bool synchronous)
        {
        }

        #region Cross-Invocation Support Methods

        public void End()
        {
        }

        #endregion

        #endregion
    }
}

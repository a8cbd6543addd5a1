/*
 * Implements IAsyncResult once for the operations here. A result starts Processing; the protected
 * Complete moves it through Completing to Completed, stores any exception, sets the wait handle,
 * and then runs or schedules the caller's callback. Subclasses such as AsyncValueResult add a
 * value and call Complete, while callers block in End, which rethrows the stored exception. A
 * stopwatch times the operation from construction to completion.
 */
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

        /// <summary>
        /// Guards single completion: Complete's first Transition throws InvalidOperationException
        /// if the result has left Processing, so a second Complete fails instead of overwriting the
        /// outcome.
        /// </summary>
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
            mSentinel = new EnumSentinel<AsyncResultState>(AsyncResultState.Processing);
            mAsyncWaitHandle = new ManualResetEvent(false);
            mContext = context;
            mCallback = callback;
            mState = state;
            mScheduler = scheduler;
            mDuration = Stopwatch.StartNew();
        }

        #endregion

        #region Properties/Indexers/Events

        public C Context
        {
            get { return mContext; }
        }

        public Exception Exception
        {
            get { return mException; }
        }

        #region IAsyncResult Members

        public object AsyncState
        {
            get { return mState; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get { return mAsyncWaitHandle; }
        }

        public bool CompletedSynchronously
        {
            get { return mSynchronous; }
        }

        /// <summary>
        /// Becomes true just before the wait handle is set, so a caller that sees true can read
        /// Exception and any value without waiting.
        /// </summary>
        public bool IsCompleted
        {
            get { return mSentinel.State == AsyncResultState.Completed; }
        }

        #endregion

        #endregion

        #region Methods

        protected void Complete(Exception exception, bool synchronous)
        {
            // Claims the completion atomically; if another thread or an earlier call has already
            // completed this result, this throws and nothing below runs.
            mSentinel.Transition(AsyncResultState.Completing, AsyncResultState.Processing);
            mDuration.Stop();
            mException = exception;
            mSynchronous = synchronous;
            // The exception and synchronous flag are written before this transition and before the
            // handle is set, so waiters and IsCompleted readers see them.
            mSentinel.Transition(AsyncResultState.Completed, AsyncResultState.Completing);
            mAsyncWaitHandle.Set();

            // Without a callback, completion ends once the handle is set. Without a scheduler, the
            // callback runs inline on the completing thread, which is the Begin caller's own
            // thread when synchronous is true.
            if (null == mCallback)
            {
                return;
            }
            if (null == mScheduler)
            {
                mCallback(this);
            }
            else
            {
                mScheduler.Schedule(mCallback, this);
            }
        }

        protected void Complete(bool synchronous)
        {
            Complete(null, synchronous);
        }

        #region Cross-Invocation Support Methods

        public void End()
        {
            // End can be called any number of times: once set, the manual-reset handle stays set,
            // and each call rethrows the same stored exception.
            mAsyncWaitHandle.WaitOne();
            if (null != mException)
            {
                throw mException;
            }
        }

        #endregion

        #endregion
    }
}

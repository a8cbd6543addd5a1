/*
 * Defines how the callback of a finished asynchronous operation is handed to a place to run.
 * IAsyncCallbackScheduler has a single Schedule that takes a callback with its result.
 * AsyncCallbackScheduler wraps the pair in a DeferredAsyncCallback and passes it to the subclass's
 * own Schedule, which queues it or hands it to a thread. The subclass later runs it through
 * InvokeCallback, which catches any exception the callback throws and reports it through the
 * InvocationException event, or as a trace error when no handler is attached.
 */
#region Using Directives

using System;
using System.Diagnostics;

#endregion

namespace LORNEREX.Mobile.Net
{
    public class AsyncCallbackExceptionEventArgs : EventArgs
    {
        #region Constructors/Destructor

        public AsyncCallbackExceptionEventArgs(IAsyncResult asyncResult, Exception exception)
        {
            AsyncResult = asyncResult;
            Exception = exception;
        }

        #endregion

        #region Properties/Indexers/Events

        public IAsyncResult AsyncResult
        {
            get;
        }

        public Exception Exception
        {
            get;
        }

        #endregion
    }

    public interface IAsyncCallbackScheduler
    {
        #region Methods

        void Schedule(AsyncCallback callback, IAsyncResult asyncResult);

        #endregion
    }

    public abstract class AsyncCallbackScheduler : IAsyncCallbackScheduler
    {
        #region Events/Delegates

        public event EventHandler<AsyncCallbackExceptionEventArgs> InvocationException
        {
            add
            {
                mInvocationException += value;
            }
            remove
            {
                mInvocationException -= value;
            }
        }

        EventHandler<AsyncCallbackExceptionEventArgs> mInvocationException;
        #endregion

        #region Constructors/Destructor

        protected AsyncCallbackScheduler()
        {
        }

        #endregion

        #region Methods

        protected abstract void Schedule(DeferredAsyncCallback deferredCallback);

        #region IAsyncCallbackScheduler Members

        public void Schedule(AsyncCallback callback, IAsyncResult asyncResult)
        {
            // The public overload only wraps the pair; where and when the callback runs is decided
            // by the subclass's queue or thread.
            Schedule(new DeferredAsyncCallback(callback, asyncResult));
        }

        #endregion

        protected void InvokeCallback(DeferredAsyncCallback deferredCallback)
        {
            try
            {
                deferredCallback.Invoke();
            }
            catch (Exception exception)
            {
                // The field is copied to a local, so a handler removed on another thread between
                // the null check and the call cannot make the call fail.
                EventHandler<AsyncCallbackExceptionEventArgs> handler = mInvocationException;
                if (null == handler)
                {
                    Trace.TraceError("Asynchronous callback failed: " + exception);
                    return;
                }
                // The asynchronous result is passed along so a handler can tell which operation's
                // callback failed.
                handler(this, new AsyncCallbackExceptionEventArgs(deferredCallback.AsyncResult, exception));
            }
        }

        #endregion

        #region Nested Types

        #endregion
    }
}

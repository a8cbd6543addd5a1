#region Using Directives

using System;

#endregion

namespace LORNEREX.Mobile.Net
{
    public class AsyncCallbackExceptionEventArgs : EventArgs
    {
        #region Constructors/Destructor

        public AsyncCallbackExceptionEventArgs(IAsyncResult asyncResult, Exception exception)
        {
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
            }
            remove
            {
            }
        }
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
        }

        #endregion

        protected void InvokeCallback(DeferredAsyncCallback deferredCallback)
        {
        }

        #endregion

        #region Nested Types

        #endregion
    }
}

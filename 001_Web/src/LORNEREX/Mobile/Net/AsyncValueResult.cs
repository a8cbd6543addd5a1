/*
 * Adds a typed value to AsyncResult. IAsyncValueResult<T> lets a producer finish an operation with
 * either a value or an exception without knowing the context type. AsyncValueResult<T, C> stores
 * the value and then hands off to the base completion, which signals waiters and runs the
 * callback.
 */
#region Using Directives

using System;
using System.Runtime.CompilerServices;

#endregion

namespace LORNEREX.Mobile.Net
{
    public interface IAsyncValueResult<T> : IAsyncResult
    {
        #region Properties/Indexers/Events

        T Result
        {
            get;
        }

        #endregion

        #region Methods

        void Complete(T result, bool synchronous);

        void CompleteWithError(Exception exception, bool synchronous);

        #endregion
    }

    public sealed partial class AsyncValueResult<T, C> : AsyncResult<C>, IAsyncValueResult<T>
    {
        #region Private Data Members

        T mResult;

        #endregion

        #region Constructors/Destructor

        public AsyncValueResult(C context, AsyncCallback callback, object state, IAsyncCallbackScheduler scheduler)
            : base(context, callback, state, scheduler)
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public T Result
        {
            get { return mResult; }
        }

        #endregion

        #region Methods

        #region IAsyncValueResult<T> Members

        public void Complete(T result, bool synchronous)
        {
            // The value is stored before Complete sets the wait handle and runs the callback, so
            // anyone woken by either reads it.
            mResult = result;
            Complete(synchronous);
        }

        public void CompleteWithError(Exception exception, bool synchronous)
        {
            // Result keeps default(T) when the operation ends with an error.
            Complete(exception, synchronous);
        }
        #endregion

        #endregion
    }
}

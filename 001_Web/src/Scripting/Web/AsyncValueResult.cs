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
        #region Methods

        #region IAsyncValueResult<T> Members

        public void Complete(T result, bool synchronous)
        {
        }

        public void CompleteWithError(Exception exception, bool synchronous)
        {
        }
        #endregion

        #endregion
    }
}

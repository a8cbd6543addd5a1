#region Using Directives

using System;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class DeferredAsyncCallback
    {
        #region Constructors/Destructor

        public DeferredAsyncCallback(AsyncCallback callback, IAsyncResult asyncResult)
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public IAsyncResult AsyncResult
        {
            get;
        }

        #endregion

        #region Methods

        public void Invoke()
        {
        }

        #endregion

        #region Private Data Members

        readonly AsyncCallback m_callback;
        readonly IAsyncResult m_asyncResult;

        #endregion
    }
}

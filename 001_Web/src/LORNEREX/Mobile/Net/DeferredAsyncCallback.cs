/*
 * Pairs an AsyncCallback with the IAsyncResult it must be called with, so a scheduler can hold the
 * call in a queue or pass it to the thread pool and run it later through Invoke. AsyncResult is
 * exposed so dispatchers and error reports can tell which operation a held call belongs to.
 */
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
            m_callback = callback;
            m_asyncResult = asyncResult;
        }

        #endregion

        #region Properties/Indexers/Events

        public IAsyncResult AsyncResult
        {
            get { return m_asyncResult; }
        }

        #endregion

        #region Methods

        public void Invoke()
        {
            m_callback(m_asyncResult);
        }

        #endregion

        #region Private Data Members

        readonly AsyncCallback m_callback;
        readonly IAsyncResult m_asyncResult;

        #endregion
    }
}

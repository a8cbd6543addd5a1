#region Using Directives

using System;
using System.Net.Security;
using System.Threading;
using System.Security.Cryptography.X509Certificates;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    public sealed class HttpClient : IFileClient
    {
        #region Private Data Members

        readonly Uri mBoundEndpoint;
        readonly Semaphore mRequestsSemaphore;
        readonly IAsyncCallbackScheduler mScheduler;
        readonly bool mUseSignatureVerification;
        EventHandler mFaultedEventHandler;
        int mRequestTimeout;

        #endregion

        #region Constructors/Destructor

        public HttpClient(Uri boundEndpoint = null,
                          IAsyncCallbackScheduler scheduler = null,
                          bool useSignatureVerification = false,
                          int requestTimeout = 60000,
                          ushort maximumConcurrentRequests = 1)
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public Uri BoundEndpoint
        {
            get;
        }

        #endregion

        #region Methods

        void HandleRequestException(AsyncValueResult<HttpResult,
                                           OwnerContext<HttpClient, DeferredHttpRequest>> asyncResult,
                                    Exception requestException)
        {
        }

        void ProcessConcurrentQueue()
        {
        }

        void RequestExecuted(IAsyncResult asyncResult)
        {
        }

        void HandleCallbackException(object sender, AsyncCallbackExceptionEventArgs eventArgs)
        {
        }
        #endregion
    }
}

/*
 * Sends HTTP requests while capping how many run at once. BeginSend resolves the resource against
 * the bound endpoint, builds a DeferredHttpRequest with the client-wide modifiers followed by the
 * call's own, and queues the caller's result. ProcessConcurrentQueue starts queued requests while
 * semaphore slots are free. When a request's inner result completes, RequestExecuted disposes the
 * request, frees its slot, starts the next one, copies the outcome into the caller's result and
 * then tells the delegate set with SetDelegate.
 */
#region Using Directives

using System;
using System.Collections.Generic;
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
        /// <summary>
        /// Counts free request slots; the initial and maximum counts are both
        /// maximumConcurrentRequests, so with the default of 1 requests run one after another.
        /// </summary>
        readonly Semaphore mRequestsSemaphore;
        /// <summary>
        /// Used for a caller's callback when the call gives no scheduler; when both are null the
        /// callback runs on the thread that completes the request.
        /// </summary>
        readonly IAsyncCallbackScheduler mScheduler;
        readonly bool mUseSignatureVerification;
        EventHandler mFaultedEventHandler;
        /// <summary>
        /// Copied into each DeferredHttpRequest at BeginSend, so a request already queued keeps the
        /// timeout it was built with.
        /// </summary>
        int mRequestTimeout;
        /// <summary>
        /// Requests waiting for a slot, in arrival order; every access locks the queue itself.
        /// </summary>
        readonly Queue<AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>>> mPendingRequests =
            new Queue<AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>>>();
        HttpRequestCompleted mRequestCompleted;

        #endregion

        #region Constructors/Destructor

        public HttpClient(Uri boundEndpoint = null,
                          IAsyncCallbackScheduler scheduler = null,
                          bool useSignatureVerification = false,
                          int requestTimeout = 60000,
                          ushort maximumConcurrentRequests = 1)
        {
            mBoundEndpoint = boundEndpoint;
            mScheduler = scheduler;
            mUseSignatureVerification = useSignatureVerification;
            mRequestTimeout = requestTimeout;
            // A Semaphore needs a positive maximum, so 0 concurrent requests makes this throw
            // ArgumentOutOfRangeException.
            mRequestsSemaphore = new Semaphore(maximumConcurrentRequests, maximumConcurrentRequests);
        }

        #endregion

        #region Properties/Indexers/Events

        public Uri BoundEndpoint
        {
            get { return mBoundEndpoint; }
        }

        /// <summary>
        /// Modifiers applied to every request, before the request's own.
        /// </summary>
        public IEnumerable<IHttpRequestModifier> RequestModifierChain
        {
            get;
            set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the delegate told of each request once it has completed.
        /// </summary>
        public void SetDelegate(HttpRequestCompleted requestCompleted)
        {
            mRequestCompleted = requestCompleted;
        }

        /// <summary>
        /// Sets the timeout, in milliseconds, of the requests sent from now on; 0 or less waits without limit.
        /// </summary>
        public void SetTimeout(int requestTimeout)
        {
            mRequestTimeout = requestTimeout;
        }

        public IAsyncResult BeginRead(string resource, IEnumerable<IHttpRequestModifier> modifiers, IPayload responsePayload,
                                      AsyncCallback callback, IAsyncCallbackScheduler scheduler = null)
        {
            // The verb wrappers pass a null state, so AsyncState of the returned result is null.
            return BeginSend(resource, HttpVerb.GET, modifiers, null, responsePayload, callback, null, scheduler);
        }

        public IAsyncResult BeginCreate(string resource, IEnumerable<IHttpRequestModifier> modifiers, IPayload requestPayload,
                                        IPayload responsePayload, AsyncCallback callback, IAsyncCallbackScheduler scheduler = null)
        {
            return BeginSend(resource, HttpVerb.POST, modifiers, requestPayload, responsePayload, callback, null, scheduler);
        }

        public IAsyncResult BeginUpdate(string resource, IEnumerable<IHttpRequestModifier> modifiers, IPayload requestPayload,
                                        IPayload responsePayload, AsyncCallback callback, IAsyncCallbackScheduler scheduler = null)
        {
            return BeginSend(resource, HttpVerb.PUT, modifiers, requestPayload, responsePayload, callback, null, scheduler);
        }

        public IAsyncResult BeginDelete(string resource, IEnumerable<IHttpRequestModifier> modifiers, IPayload responsePayload,
                                        AsyncCallback callback, IAsyncCallbackScheduler scheduler = null)
        {
            return BeginSend(resource, HttpVerb.DELETE, modifiers, null, responsePayload, callback, null, scheduler);
        }

        /// <summary>
        /// Queues a request of the resource (relative to the bound endpoint, if any); at most the maximum number of
        /// concurrent requests run at once.
        /// </summary>
        public IAsyncResult BeginSend(string resource, HttpVerb verb, IEnumerable<IHttpRequestModifier> modifiers,
                                      IPayload requestPayload, IPayload responsePayload, AsyncCallback callback,
                                      object state, IAsyncCallbackScheduler scheduler = null)
        {
            // Relative resolution replaces the last path segment when the base path has no
            // trailing slash: with a base path of /a/b, resource c gives /a/c, and an absolute
            // resource replaces the base.
            Uri uri = null == mBoundEndpoint ? new Uri(resource) : new Uri(mBoundEndpoint, resource);
            // Client-wide modifiers come first, so the call's own modifiers run after them and can
            // override their changes.
            List<IHttpRequestModifier> allModifiers = new List<IHttpRequestModifier>();
            if (null != RequestModifierChain)
            {
                allModifiers.AddRange(RequestModifierChain);
            }
            if (null != modifiers)
            {
                allModifiers.AddRange(modifiers);
            }
            DeferredHttpRequest request = new DeferredHttpRequest(uri, verb, allModifiers, requestPayload, responsePayload,
                                                                  mUseSignatureVerification, mRequestTimeout);
            // The caller's result carries an OwnerContext pairing this client with the request;
            // EndSend checks the owner, and ProcessConcurrentQueue uses the context to find the
            // request.
            AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>> asyncResult =
                new AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>>(
                    new OwnerContext<HttpClient, DeferredHttpRequest>(this, request), callback, state, scheduler ?? mScheduler);
            lock (mPendingRequests)
            {
                mPendingRequests.Enqueue(asyncResult);
            }
            // Tries to start requests at once; if every slot is taken, this one waits until
            // RequestExecuted frees a slot.
            ProcessConcurrentQueue();
            return asyncResult;
        }

        /// <summary>
        /// Waits for the request and gives its result; throws the MobileNetException of a request that failed.
        /// </summary>
        public HttpResult EndSend(IAsyncResult asyncResult)
        {
            AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>> requestResult =
                asyncResult as AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>>;
            // A result of another type or from another client is rejected with ArgumentException
            // before any blocking.
            if (null == requestResult || requestResult.Context.Owner != this)
            {
                throw new ArgumentException("Not a request of this client", "asyncResult");
            }
            requestResult.End();
            return requestResult.Result;
        }

        void HandleRequestException(AsyncValueResult<HttpResult,
                                           OwnerContext<HttpClient, DeferredHttpRequest>> asyncResult,
                                    Exception requestException)
        {
            asyncResult.CompleteWithError(requestException, false);
        }

        void ProcessConcurrentQueue()
        {
            // WaitOne(0) takes a slot without blocking, and the loop stops when none is free; a
            // slot taken with nothing queued is given back at once.
            while (mRequestsSemaphore.WaitOne(0))
            {
                AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>> asyncResult;
                lock (mPendingRequests)
                {
                    if (0 == mPendingRequests.Count)
                    {
                        mRequestsSemaphore.Release();
                        return;
                    }
                    asyncResult = mPendingRequests.Dequeue();
                }
                // Each run gets an inner result whose callback is RequestExecuted and whose state
                // is the caller's result. With no scheduler, RequestExecuted runs on the
                // completing thread, and if Execute fails at once it runs inside this call and
                // re-enters this loop.
                asyncResult.Context.Context.Execute(
                    new AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>>(
                        asyncResult.Context, RequestExecuted, asyncResult, null));
            }
        }

        void RequestExecuted(IAsyncResult asyncResult)
        {
            AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>> requestResult =
                (AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>>)asyncResult;
            AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>> overallResult =
                (AsyncValueResult<HttpResult, OwnerContext<HttpClient, DeferredHttpRequest>>)asyncResult.AsyncState;
            DeferredHttpRequest request = requestResult.Context.Context;
            // Only clears leftover timers, since the request's status left Pending when the inner
            // result completed.
            request.Dispose();
            // The slot is freed and the next request started before the caller's result completes,
            // so a slow or failing caller callback does not hold up the queue.
            mRequestsSemaphore.Release();
            ProcessConcurrentQueue();

            if (null != requestResult.Exception)
            {
                HandleRequestException(overallResult, requestResult.Exception);
            }
            else
            {
                overallResult.Complete(requestResult.Result, false);
            }
            // The delegate is told after the caller's result is complete, and gets the disposed
            // request and the caller's result.
            HttpRequestCompleted requestCompleted = mRequestCompleted;
            if (null != requestCompleted)
            {
                requestCompleted(request, overallResult);
            }
        }

        void HandleCallbackException(object sender, AsyncCallbackExceptionEventArgs eventArgs)
        {
        }
        #endregion
    }
}

/*
 * Performs one HTTP request with HttpWebRequest and reports the outcome on an
 * IAsyncValueResult<HttpResult>. The constructor serializes the request payload into memory up
 * front. Execute builds the request, applies the modifiers, and, when there is a body, gets the
 * request stream before asking for the response. AcquiredResponse buffers the body, lets any
 * VerifySignatureHeader modifier check it, fills the response payload and completes the result.
 * Each ending goes through the mStatus sentinel, which leaves Pending once, so only the first of
 * response, failure, timeout or Dispose completes the result.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    public sealed class DeferredHttpRequest : IDisposable, IHttpWebRequest
    {
        #region Private Data Members

        static readonly string pkB64;

        WebRequest mRequest;
        readonly Uri mResource;
        readonly HttpVerb mVerb;
        readonly string mContentType;
        readonly MemoryStream mRequestPayloadStream;
        readonly IEnumerable<IHttpRequestModifier> mModifiers;
        readonly InterlockedObject<IPayload> mResponsePayload;
        /// <summary>
        /// One wait registration per stage, firing the timeout for getting the request stream or
        /// the response. Each is swapped out atomically, so the stage callback and Dispose never
        /// both unregister it.
        /// </summary>
        readonly InterlockedObject<RegisteredWaitHandle> mRequestStreamTimeout;
        readonly InterlockedObject<RegisteredWaitHandle> mResponseTimeout;
        /// <summary>
        /// In milliseconds; EnregisterTimeout sets no timer when this is 0 or less.
        /// </summary>
        readonly int mTimeout;
        readonly EnumSentinel<MobileNetException.EStatus> mStatus;
        bool mUseSignatureVerification;
        IAsyncValueResult<HttpResult> mAsyncResult;

        #endregion

        #region Constructors/Destructor

        public DeferredHttpRequest(Uri resource,
                                   HttpVerb verb,
                                   IEnumerable<IHttpRequestModifier> modifiers,
                                   IPayload requestPayload,
                                   IPayload responsePayload,
                                   bool useSignatureVerification,
                                   int timeout)
        {
            mResource = resource;
            mVerb = verb;
            // A null modifier list becomes empty, so Execute and AcquiredResponse can loop over it
            // without checks.
            mModifiers = modifiers ?? new IHttpRequestModifier[0];
            if (null != requestPayload)
            {
                mContentType = requestPayload.ContentType;
                mRequestPayloadStream = new MemoryStream();
                // Buffering here fixes ContentLength and gives a signing modifier the exact bytes
                // that will be sent; Serialize leaves the stream's Position at its end.
                requestPayload.Serialize(mRequestPayloadStream);
            }
            mResponsePayload = new InterlockedObject<IPayload>(responsePayload);
            mRequestStreamTimeout = new InterlockedObject<RegisteredWaitHandle>();
            mResponseTimeout = new InterlockedObject<RegisteredWaitHandle>();
            mTimeout = timeout;
            mStatus = new EnumSentinel<MobileNetException.EStatus>(MobileNetException.EStatus.Pending);
            mUseSignatureVerification = useSignatureVerification;
        }

        static DeferredHttpRequest()
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public Uri Resource
        {
            get { return mResource; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends the request; the asynchronous result completes with the response or with a MobileNetException.
        /// </summary>
        public void Execute(IAsyncValueResult<HttpResult> asyncResult)
        {
            // Stored first so that Fail, reached from the catch below, has a result to complete.
            mAsyncResult = asyncResult;
            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(mResource);
                httpRequest.Method = mVerb.ToString();
                httpRequest.ServerCertificateValidationCallback = CertificateValidator.ValidateServerCertificate;
                foreach (IHttpRequestModifier modifier in mModifiers)
                {
                    // An AddSignatureHeader modifier gets the buffered body, or null when there is
                    // none, through Sign instead of ModifyHttpRequest; other modifiers change the
                    // request in list order.
                    if (modifier is AddSignatureHeader)
                    {
                        ((AddSignatureHeader)modifier).Sign(httpRequest, null == mRequestPayloadStream ? null : mRequestPayloadStream.ToArray());
                        continue;
                    }
                    modifier.ModifyHttpRequest(httpRequest);
                }
                // Assigned before either operation starts, so the callbacks and Dispose's Abort
                // find it.
                mRequest = httpRequest;

                // Without a body the request-stream stage is skipped.
                if (null == mRequestPayloadStream)
                {
                    AcquireResponse();
                    return;
                }
                httpRequest.ContentType = mContentType;
                // The full buffer length, matching what WriteTo sends in AcquiredRequestStream.
                httpRequest.ContentLength = mRequestPayloadStream.Length;
                // EnregisterTimeout sets no timer if the stream was obtained synchronously.
                EnregisterTimeout(mRequestStreamTimeout, httpRequest.BeginGetRequestStream(AcquiredRequestStream, null));
            }
            catch (Exception exception)
            {
                // Errors from building or starting the request, including an InvalidCastException
                // when the URI does not create an HttpWebRequest, end the request through Fail.
                Fail(exception);
            }
        }

        void AcquiredRequestStream(IAsyncResult asyncResult)
        {
            // The stage has finished, so its timer is removed before any further work.
            DeregisterTimeout(mRequestStreamTimeout);
            try
            {
                using (Stream requestStream = mRequest.EndGetRequestStream(asyncResult))
                {
                    // WriteTo writes the whole buffer whatever its Position, which Serialize left
                    // at the end.
                    mRequestPayloadStream.WriteTo(requestStream);
                }
                AcquireResponse();
            }
            catch (Exception exception)
            {
                Fail(exception);
            }
        }

        void TransmittedRequestPayload(IAsyncResult asyncResult)
        {
        }

        void AcquireResponse()
        {
            // The response stage gets its own timer, started anew after the body is sent.
            EnregisterTimeout(mResponseTimeout, mRequest.BeginGetResponse(AcquiredResponse, null));
        }

        void AcquiredResponse(IAsyncResult asyncResult)
        {
            DeregisterTimeout(mResponseTimeout);
            HttpResult result;
            try
            {
                HttpWebResponse response;
                try
                {
                    // EndGetResponse throws a WebException for error statuses. The filter takes
                    // its response, so 4xx and 5xx answers still yield an HttpResult, while other
                    // WebExceptions go to Fail.
                    response = (HttpWebResponse)mRequest.EndGetResponse(asyncResult);
                }
                catch (WebException exception) when (exception.Response is HttpWebResponse)
                {
                    // The server answered with an error status: that is still a response.
                    response = (HttpWebResponse)exception.Response;
                }
                using (response)
                {
                    MemoryStream content = new MemoryStream();
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        // The whole body is read into memory first, because the signature check
                        // needs the complete bytes.
                        responseStream.CopyTo(content);
                    }
                    foreach (IHttpRequestModifier modifier in mModifiers)
                    {
                        // A single failed verification ends the request with TrustFailure and no
                        // exception, and the payload is not filled.
                        if (modifier is VerifySignatureHeader && !((VerifySignatureHeader)modifier).Verify(response, content.ToArray()))
                        {
                            Dispose(MobileNetException.EStatus.TrustFailure);
                            return;
                        }
                    }
                    IPayload payload = mResponsePayload.Value;
                    if (null != payload)
                    {
                        // Rewinds, since the copy left Position at the end.
                        content.Position = 0;
                        payload.Generate(content);
                    }
                    result = new HttpResult(response.StatusCode, response.Headers, payload);
                }
            }
            catch (Exception exception)
            {
                Fail(exception);
                return;
            }
            // Completes only if the status is still Pending; if a timeout or Dispose got there
            // first, this response is dropped.
            if (mStatus.TryTransition(MobileNetException.EStatus.Completed, MobileNetException.EStatus.Pending))
            {
                mAsyncResult.Complete(result, false);
            }
        }

        void Fail(Exception exception)
        {
            // Failure is the default. Example: a WebException with status NameResolutionFailure
            // gives ConnectFailure, and one with SecureChannelFailure gives TrustFailure.
            MobileNetException.EStatus status = MobileNetException.EStatus.Failure;
            WebException webException = exception as WebException;
            if (null != webException)
            {
                switch (webException.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.NameResolutionFailure:
                        status = MobileNetException.EStatus.ConnectFailure;
                        break;
                    case WebExceptionStatus.TrustFailure:
                    case WebExceptionStatus.SecureChannelFailure:
                        status = MobileNetException.EStatus.TrustFailure;
                        break;
                }
            }
            // GetBaseException follows InnerException to the innermost exception, so an
            // AuthenticationException anywhere at the bottom of the chain gives TrustFailure.
            if (exception.GetBaseException() is AuthenticationException)
            {
                status = MobileNetException.EStatus.TrustFailure;
            }
            Dispose(status, exception);
        }

        #region Resource Management Methods

        public void Dispose()
        {
            // HttpClient calls this after every completion; by then the status has left Pending,
            // so the call only removes leftover timers.
            Dispose(MobileNetException.EStatus.Cancelled);
        }

        void Dispose(MobileNetException.EStatus status)
        {
            Dispose(status, null);
        }

        void Dispose(MobileNetException.EStatus status, Exception exception)
        {
            // Timers are removed before the status check, so even a late or repeated call leaves
            // no registered wait behind.
            DeregisterTimeout(mRequestStreamTimeout);
            DeregisterTimeout(mResponseTimeout);
            // Only the first outcome passes this point; later calls do nothing more.
            if (!mStatus.TryTransition(status, MobileNetException.EStatus.Pending))
            {
                return;
            }
            if (null != mRequest)
            {
                // Abort makes any pending Begin operation complete, and its End call then throws
                // into Fail, whose Dispose finds the status already changed and returns.
                mRequest.Abort();
            }
            if (null != mAsyncResult)
            {
                // The message is the verb, a space, the URI, a colon and the status.
                string message = mVerb + " " + mResource + ": " + status;
                mAsyncResult.CompleteWithError(new MobileNetException(status, message, exception), false);
            }
        }

        #endregion

        #region Timeout Support Methods

        /// <summary>
        /// Runs on a thread-pool thread and fires once, either when the operation's handle is set
        /// (timedOut false, ignored) or after mTimeout milliseconds (timedOut true).
        /// </summary>
        void TimedOutOrSignaled(object state, bool timedOut)
        {
            if (timedOut)
            {
                Dispose(MobileNetException.EStatus.Timeout);
            }
        }

        void EnregisterTimeout(InterlockedObject<RegisteredWaitHandle> timeout, IAsyncResult asyncResult)
        {
            // No timer is set when mTimeout is 0 or less, or when the operation already completed
            // synchronously.
            if (mTimeout > 0 && !asyncResult.IsCompleted)
            {
                RegisteredWaitHandle handle = ThreadPool.RegisterWaitForSingleObject(
                    asyncResult.AsyncWaitHandle, TimedOutOrSignaled, null, mTimeout, true);
                // Any earlier registration in this slot is unregistered, so a slot holds at most
                // one live wait.
                RegisteredWaitHandle previous = timeout.Exchange(handle);
                if (null != previous)
                {
                    previous.Unregister(null);
                }
            }
        }

        static void DeregisterTimeout(InterlockedObject<RegisteredWaitHandle> timeout)
        {
            // Exchange with null lets only one caller get the handle, so Unregister runs once even
            // if the stage callback and Dispose race.
            RegisteredWaitHandle handle = timeout.Exchange(null);
            if (null != handle)
            {
                handle.Unregister(null);
            }
        }

        #endregion

        #endregion
    }
}

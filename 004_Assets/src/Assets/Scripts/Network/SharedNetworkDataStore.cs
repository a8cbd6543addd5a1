using AcierProtocol;
using Assets.Scripts.Network.Model;
using Assets.Scripts.Network.Error;
using Assets.Scripts.Network.Session;
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using LORNEREX.Mobile.Security;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using static System.Text.Encoding;

namespace Assets.Scripts.Network
{
    /// <summary>
    /// Acier Networking class.
    /// </summary>
    public partial class SharedNetworkDataStore
    {
        /// <summary>
        /// Relative path to the server
        /// </summary>
        protected readonly string m_ServerPath;

        /// <summary>
        /// Authentication tokens for the session we have with the server.
        /// </summary>
        protected string m_token;

        /// <summary>
        /// Hash of the file containing this user's profile, or null if unknown
        /// </summary>
        protected string m_userProfileHash;
        /// <summary>
        /// Authentication tokens for the session we have with the server.
        /// </summary>
        protected string m_requestToken;

        /// <summary>
        /// Session states for credential logins.
        /// </summary>
        protected EnumSentinel<ESessionState> m_Sentinel;

        /// <summary>
        /// Client that communicates with the server.
        /// </summary>
        protected HttpClient m_httpClient;

        /// <summary>
        /// Dispatch works does after all the responses are handled. Most LOGIC happens here.
        /// </summary>
        protected AsyncCallbackDispatcher m_dispatcher;

        /// <summary>
        /// Turns a server Response into the typed result that a request's caller gets.
        /// </summary>
        protected delegate T RequestDelegate<out T>(Response response);
        protected delegate T ResponseDelegate<out T>(Response response);
        /// <summary>
        /// When set, every Response that ReadResponse reads is logged with either "ok" or its
        /// failure's message.
        /// </summary>
        public static bool s_LogNetworkResults = false;

        /// <summary>
        /// Every request passes through the modifier chain. The chain encodes text as UTF-8 and
        /// adds a basic authentication header built from the bundle identifier and the device
        /// identifier.
        /// </summary>
        public SharedNetworkDataStore(string _serverPath, bool _useSignatureVerification=true)
        {
            m_ServerPath = _serverPath;

            m_Sentinel = new EnumSentinel<ESessionState>(ESessionState.SessionStateCreated);

            m_httpClient = new HttpClient();

            if (_useSignatureVerification)
            {
                // With verification, the chain also adds the X-Acier-ClientSignature header to
                // requests and checks X-Acier-ServerSignature on answers. Both steps are keyed
                // with the same secret.
                m_httpClient.RequestModifierChain = HttpRequestModifier.BeginChain()
                    .Add(UTF8.GetBytes, UTF8.GetBytes)
                    .Add(new AddBasicAuthenticationHeader(Application.bundleIdentifier, SystemInfo.deviceUniqueIdentifier))
                    .Add(new AddSignatureHeader("X-Acier-ClientSignature", new HMACSignatureGenerator("HMAC_SECRET_PLACEHOLDER")))
                    .Add(new VerifySignatureHeader("X-Acier-ServerSignature", new ComputeHMACSignatureVerifier(UTF8.GetBytes("HMAC_SECRET_PLACEHOLDER"), ByteArrayUtil.Equals)));
            }

            else
            {
            m_httpClient.RequestModifierChain = HttpRequestModifier.BeginChain()
                .Add(UTF8.GetBytes, UTF8.GetBytes)
                .Add(new AddBasicAuthenticationHeader(Application.bundleIdentifier, SystemInfo.deviceUniqueIdentifier));         
            }

            // Holds the callback pushed with each request until Release takes it or Dispatch runs
            // it.
            m_dispatcher = new AsyncCallbackDispatcher();

            //Set a delegate so that we can know when a request to the server fails or succeeds.
            m_httpClient.SetDelegate(
                delegate(IHttpWebRequest request, IAsyncResult asyncResult)
                {
                    // Every completion marks the connection alive, even a failed one.
                    // RaiseShowConnectingNotification sets it back to false when the request could
                    // not reach the server.
                    IsConnectionAlive = true;
                    Exception exception = ExceptionOf(asyncResult);
                    
                    // Give priority to server rejection...
                    if (null != exception && false == (exception is WebStatusException))
                    {
                        // Only a failure to reach the server lands here. The request's callback is
                        // not dispatched now; it waits for the next Update.
                        RaiseShowConnectingNotification(asyncResult);
                    }
                    else
                    {
                        // A success, or an error status from the server, hides the notification
                        // and dispatches the request's callback now.
                        RaiseHideConnectingNotification();

                        m_dispatcher.Dispatch(asyncResult);
                    }
                }
            );
        }

        /// <summary>
        /// Sent with every later request. A non-empty hash in a successful Response replaces it.
        /// </summary>
        public string UserProfileHash
        {
            set { m_userProfileHash = value; }
        }

        /// <summary>
        /// The user profile, as the server last sent it.
        /// </summary>
        public UserProfile UserProfile { get; protected set; }

        /// <summary>
        /// Whether the server answered the last request.
        /// </summary>
        public bool IsConnectionAlive { get; protected set; }

        /// <summary>
        /// Raised when a request could not reach the server (its callback waits for the next Update), and when the
        /// server answers again.
        /// </summary>
        public event AsyncCallback ShowConnectingNotification;
        public event Action HideConnectingNotification;

        protected void RaiseShowConnectingNotification(IAsyncResult _asyncResult)
        {
            IsConnectionAlive = false;
            // Copied so that the null check and the call see the same delegate, even if a handler
            // unsubscribes in between.
            AsyncCallback handler = ShowConnectingNotification;
            if (null != handler)
            {
                handler(_asyncResult);
            }
        }

        protected void RaiseHideConnectingNotification()
        {
            Action handler = HideConnectingNotification;
            if (null != handler)
            {
                handler();
            }
        }

        /// <summary>
        /// The failure of a request: the client's, or the server's rejection of it with an error status.
        /// </summary>
        protected Exception ExceptionOf(IAsyncResult _asyncResult)
        {
            try
            {
                HttpResult result = m_httpClient.EndSend(_asyncResult);
                // A non-success status becomes a WebStatusException carrying it; 404 gives "Server
                // answered 404". Exceptions from EndSend are returned, not thrown.
                return result.Succeeded ? null : new WebStatusException((uint)result.StatusCode, "Server answered " + (int)result.StatusCode);
            }
            catch (Exception exception)
            {
                return exception;
            }
        }

        /// <summary>
        /// Reads the server's Response to a request and takes the session data it carries; the exception is the
        /// failure of the request, its rejection, or the error the Response holds.
        /// </summary>
        protected Response ReadResponse(IAsyncResult _asyncResult, out Exception _exception)
        {
            _exception = ExceptionOf(_asyncResult);
            // Only a failure to reach the server returns null. A server rejection still has its
            // payload read.
            if (null != _exception && false == (_exception is WebStatusException))
            {
                return null;
            }
            // Requests made through Send always get an AcierPayload to fill with the Response.
            Response response = ((AcierPayload)m_httpClient.EndSend(_asyncResult).Payload).response;
            if (null != response.error)
            {
                // note: a refusal keeps the server's status inside (ProfileManager finds it there)
                _exception = new AcierErrorException(new Error.Error(response.error.code, response.error.category), _exception);
            }
            // Session data comes only from a Response with no failure. An empty token or hash
            // keeps the old one, and a null profile keeps the last one.
            if (null == _exception)
            {
                m_token = string.IsNullOrEmpty(response.sessionToken) ? m_token : response.sessionToken;
                m_userProfileHash = string.IsNullOrEmpty(response.userProfileHash) ? m_userProfileHash : response.userProfileHash;
                UserProfile = response.userProfile ?? UserProfile;
            }
            if (s_LogNetworkResults)
            {
                Debug.Log("Response: " + (null == _exception ? "ok" : _exception.Message));
            }
            return response;
        }

        /// <summary>
        /// When Release gives no callback, the Response is not read at all. Otherwise the callback
        /// gets an AsyncDataResult holding the raw Response, the translated one and the exception.
        /// </summary>
        protected void OnGenericRequestComplete<T>(IAsyncResult _asyncResult, ResponseDelegate<T> complete) where T : ProtoBuf.IExtensible
        {
            Debug.Log("OnGenericRequestComplete: " + _asyncResult.ToString());
            AsyncCallback callback = m_dispatcher.Release(_asyncResult);

            Debug.Log("CALLBACK: " + callback + " ASYNCRESULT: " + _asyncResult.ToString());

            if (null != callback)
            {
                Exception exception;
                Response response = ReadResponse(_asyncResult, out exception);

                // complete runs only when there is no failure, so it never sees a null or error
                // Response. On failure the caller gets default(T).
                T translatedResponse = (null == exception) ? complete(response) : default(T);

                AsyncDataResult<T> result = new AsyncDataResult<T>();
                result.Complete(response, translatedResponse, exception, false);
                callback(result);
            }
        }

        /// <summary>
        /// Runs the callbacks of the requests that could not reach the server.
        /// </summary>
        public void Update()
        {
            m_dispatcher.Dispatch();
        }

        /// <summary>
        /// Hands the callback the raw async result; reading it is left to the callback.
        /// </summary>
        protected void OnCheckVersionComplete(IAsyncResult _asyncResult)
        {
            AsyncCallback callback = m_dispatcher.Release(_asyncResult);

            if (null != callback)
            {
                callback(_asyncResult);
            }
        }

        protected void BeginRead(string _resource, IEnumerable<IHttpRequestModifier> _modifiers, IPayload _responsePayload, AsyncCallback _callback, object _state, IAsyncCallbackScheduler _scheduler)
        {
            if (Debug.isDebugBuild) {
                Debug.Log("Calling httpclient BeginRead");
            }

            // Every resource is appended to m_ServerPath. The callback is pushed to the
            // dispatcher, so it runs through Dispatch, not straight from the client.
            m_httpClient.BeginRead(m_ServerPath + _resource, _modifiers, _responsePayload, m_dispatcher.PushCallback(_callback, _state), _scheduler);
        }

        protected void Send(Request request, AsyncCallback _callback, object _state)
        {
            // Each request carries the current session token and profile hash, plus a fresh
            // request token that is kept as the latest. The token is a Guid in format N, which is
            // 32 hex digits without hyphens.
            request.sessionToken = m_token;
            request.userProfileHash = m_userProfileHash;
            request.requestToken = m_requestToken = Guid.NewGuid().ToString("N");
            // An empty resource sends the request to m_ServerPath itself.
            BeginCreate(string.Empty, null, new AcierPayload(request), new AcierPayload(), _callback, _state, null);
        }

        protected void BeginCreate(string _resource, IEnumerable<IHttpRequestModifier> _modifiers, IPayload _requestPayload, IPayload _responsePayload, AsyncCallback _callback, object _state, IAsyncCallbackScheduler _scheduler)
        {
            if (Debug.isDebugBuild) {
                Debug.Log("Calling httpclient BeginCreate");
            }

            m_httpClient.BeginCreate(m_ServerPath + _resource, _modifiers, _requestPayload, _responsePayload, m_dispatcher.PushCallback(_callback, _state), _scheduler);
        }

        protected void BeginUpdate(string _resource, IEnumerable<IHttpRequestModifier> _modifiers, IPayload _requestPayload, IPayload _responsePayload, AsyncCallback _callback, object _state, IAsyncCallbackScheduler _scheduler)
        {
            if (Debug.isDebugBuild) {
                Debug.Log("Calling httpclient BeginUpdate");
            }

            m_httpClient.BeginUpdate(m_ServerPath + _resource, _modifiers, _requestPayload, _responsePayload, m_dispatcher.PushCallback(_callback, _state), _scheduler);
        }

        protected void BeginDelete(string _resource, IEnumerable<IHttpRequestModifier> _modifiers, IPayload _responsePayload, AsyncCallback _callback, object _state, IAsyncCallbackScheduler _scheduler)
        {
            if (Debug.isDebugBuild) {
                Debug.Log("Calling httpclient BeginDelete");
            }

            m_httpClient.BeginDelete(m_ServerPath + _resource, _modifiers, _responsePayload, m_dispatcher.PushCallback(_callback, _state), _scheduler);
        }

        protected void OnUpdateStaticsComplete(IAsyncResult _asyncResult)
        {
        }
    }
}

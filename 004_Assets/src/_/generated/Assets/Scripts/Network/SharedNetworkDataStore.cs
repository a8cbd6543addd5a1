using FensaZa;
using FensaZa.Utilities;
using FensaZa.Utilities.SignatureVerification;
using AcierProtocol;
using Assets.Scripts.Network.Http;
using Assets.Scripts.Network.Model;
using Assets.Scripts.Network.Session;
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using LORNEREX.Mobile.Security;
using ProtoBuf;
using SharedBaseLib.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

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

        protected delegate T RequestDelegate<out T>(Response response);
        protected delegate T ResponseDelegate<out T>(Response response);
        public static bool s_LogNetworkResults = false;

        public SharedNetworkDataStore(string _serverPath, bool _useSignatureVerification=true)
        {
            m_ServerPath = _serverPath;

            m_Sentinel = new EnumSentinel<ESessionState>(ESessionState.FIRST_CONNECTION);

            m_httpClient = new HttpClient();

            if (_useSignatureVerification)
            {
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

            m_dispatcher = new AsyncCallbackDispatcher();

            //Set a delegate so that we can know when a request to the server fails or succeeds.
            m_httpClient.SetDelegate(
                delegate(IHttpWebRequest request, IAsyncResult asyncResult)
                {
                    IsConnectionAlive = true;
                    
                    // Give priority to server rejection...
                    if (null != asyncResult.Exception && false == (asyncResult.Exception is WebStatusException))
                    {
                        RaiseShowConnectingNotification(asyncResult);
                    }
                    else
                    {
                        RaiseHideConnectingNotification();

                        m_dispatcher.Dispatch(asyncResult);
                    }
                }
            );
        }

        public string UserProfileHash
        {
            set { m_userProfileHash = value; }
        }

        protected void OnGenericRequestComplete<T>(IAsyncResult _asyncResult, ResponseDelegate<T> complete) where T : ProtoBuf.IExtensible
        {
            Debug.Log("OnGenericRequestComplete: " + _asyncResult.ToString());
            _asyncResult.OnDoneNotification(delegate(IAsyncResult asyncResult) {
                AsyncCallback callback = m_dispatcher.Release(asyncResult);

                Debug.Log("CALLBACK: " + callback + " ASYNCRESULT: " + asyncResult.ToString());


                if (null != callback)
                {
                    Response response = (Response)asyncResult;

                    T translatedResponse = complete(response);

                    callback((asyncResult.Exception != null) ? asyncResult : response);


                }
            });  
        }

        public void Update()
        {
        }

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

            m_httpClient.BeginRead(m_ServerPath + _resource, _modifiers, _responsePayload, m_dispatcher.PushCallback(_callback, _state), _scheduler);
        }

        protected void Send(Request request, AsyncCallback _callback, object _state)
        {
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

using FensaZa;
using FensaZa.Utilities;
using FensaZa.Utilities.SignatureVerification;
using AcierProtocol;
using Assets.Scripts.Network.Model;
using Assets.Scripts.Network.Session;
using Assets.Scripts.Network.Shop;
using ProtoBuf;
using SharedBaseLib.Data;
using SharedBaseLib.Security.Cryptography;
using System;
using System.Collections.Generic;
using UnityEngine;

#region BB.MOBILE INCLUDES
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Encryption;
using LORNEREX.Mobile.Net.Http;
using Assets.Scripts.Network.Http;
using Assets.Scripts.Network.Exceptions;
using LORNEREX.Mobile.Security;
using SharedBaseLib.Encryption;
using Newtonsoft.Json;
using Assets.Scripts.Database;

#endregion

namespace Assets.Scripts.Network
{
    /// <summary>
    /// Acier Networking class.
    /// </summary>
    public partial class NetworkDataStore : SharedNetworkDataStore, INetworkDataStore, IShopDataStore, INativeShopMessageHandler
    {
        private const string SERVER_ADDR_PROTOBUF = "http://203.0.113.10:8330/rest-1.0-SNAPSHOT-ha-group-trunk/acier/v1/api";
        private static readonly string m_SessionKeyName;
        private static readonly string m_CredentialsKeyName;
        private Model.Credentials m_credentials;
        private readonly Action<Exception> m_versionCheckCallback;
        private EShopPortal m_ShopPortal;
        private ShopIOS m_ShopBase;
        private int requestTxId;
        private Dictionary<int, IAsyncDataResult<string>> queue;

        /// <summary>
        /// Network cache directory
        /// </summary>
        public static readonly string s_NetworkCacheDir = null;

        /// <summary>
        /// Callback method for version check request.
        /// </summary>
        /// <param name="result">Asynchronous result.</param>
        private void OnCheckVersion(IAsyncResult _result)
        {
            UnityEngine.Debug.Log("PUSH:: OnCheckVersion: " + _result.ToString());
                OnCheckVersionComplete(_result);
        }

        /// <summary>
        /// Request account registration for google, fb, etc.
        /// </summary>
        /// <param name="credentials">Credentials for login containing identification and hardwareId used for this device.</param>
        /// <param name="callback">Callback method.</param>
        /// <param name="scheduler">Scheduler use for callback method.</param>
        private void Register(Model.Credentials _credentials, AsyncCallback _callback=null, IAsyncCallbackScheduler _scheduler=null)
        {
            if (null!=_credentials)
            {
                AssassinAccess.registerOrAuthUser(Application.bundleIdentifier, SystemInfo.deviceUniqueIdentifier,
                        AssassinAccess.PLATFORM, _credentials.AccessToken, _credentials.Identification) .Error(OnFailureError)
                        .Success(OnSuccessRegistration).Run();
            }
        }



        /// <summary>
        /// Callback method for Registration results, either local, fb, google.
        /// </summary>
        /// <param name="_asyncResult">Asynchronous result.</param>
        private void OnRegistration(IAsyncResult _asyncResult)
        {

            AsyncCallback _callback = m_dispatcher.Release(_asyncResult);

        }

        /// <summary>
        /// Callback method for generic credential login.
        /// </summary>
        /// <param name="_result">Asynchronous result.</param>
        private void OnCredentials(IAsyncResult _result)
        {
            UnityEngine.Debug.Log("OnCredentials: " + _result.ToString());
            OnGenericRequestComplete(_result, ToType<AuthenticationResponse>);
        }

        /// <summary>
        /// Credential lgoin.
        /// </summary>
        /// <param name="credentials">Credentials for login.</param>
        /// <param name="callback">Callback method.</param>
        /// <param name="scheduler">Scheduler used for callback method.</param>
        private void Authenticate(Model.Credentials _credentials, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            UnityEngine.Debug.Log("Authenticate");
            if (null != _credentials)
            {
                AssassinAccess.registerOrAuthUser(Application.bundleIdentifier,
                    SystemInfo.deviceUniqueIdentifier, AssassinAccess.PLATFORM, _credentials.AccessToken,
                    _credentials.Identification)
                    .Success(OnSuccessAuth).Error(OnFailureError).Run();
            }
            else
            {
                UnityEngine.Debug.Log("Credentials are null!!");
            }
        }

        /// <summary>
        /// Callback method for credential login.
        /// </summary>
        /// <param name="_asyncResult">Asyhnronous result.</param>
        private void OnAuthenticate(IAsyncResult _asyncResult, AsyncCallback _callback=null)
        {

        }

        public void SetGameObjectName(string _gameObjectName)
        {
            m_ShopPortal = EShopPortal.IOS;
        }

        public void SetApplicationUsername(string _applicationUsername)
        {
            ShopIOS.SetApplicationUsername(_applicationUsername);
        }

        /// <summary>
        /// To be called after iTunes transaction has been completed/finished/acknowledged
        /// </summary>
        /// <param name="_transactionId"></param>
        public void FinishTransaction(string _transactionId) {
            ShopIOS.RemoveTransactionFromQueue(_transactionId);
        }

        public void OnNativeShopMessage(string _jsonMessage)
        {
        }

        public void SendReceipt(
            string _transactionId, 
            string _receiptData, 
            string _currencyCode,
            string _cost,
            string _formattedPrice,
            AsyncCallback _callback = null,
            IAsyncCallbackScheduler _scheduler = null)
        {
        }

        protected void OnProductPricingsResult(IAsyncResult _asyncResult)
        {
        }

        protected void OnBuyProductResult(IAsyncResult _asyncResult)
        {
        }

        public void ReAuthenticate(AsyncCallback _callback)
        {
            Authenticate(m_credentials, _callback, CallbackScheduler.CurrentThread);
        }

        void INetworkDataStore.Update()
        {
            base.Update();
        }

        void IShopDataStore.Update()
        {
            base.Update();
        }
    }
}

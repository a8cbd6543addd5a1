/*
 * Client side of the game server protocol and of the iOS store. Each game action builds a Request
 * envelope and passes it to SendRequest, which sends it through the base class and completes an
 * AsyncDataResult with the Response field of the matching type. Opening a session registers a new
 * account and saves its credentials in PlayerPrefs before authenticating, or authenticates with
 * credentials already saved. Store operations go through NativeShopRequest: each gets an integer
 * token and waits in a token-keyed queue until the native JSON answer reaches OnNativeShopMessage,
 * and a purchase is then verified by the server before its store transaction is finished.
 */
using AcierProtocol;
using Assets.Scripts.Network.Model;
using Assets.Scripts.Network.Error;
using Assets.Scripts.Network.Session;
using Assets.Scripts.Network.Shop;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;

#region BB.MOBILE INCLUDES
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using LORNEREX.Mobile.Security;
using Newtonsoft.Json;

#endregion

namespace Assets.Scripts.Network
{
    /// <summary>
    /// Acier Networking class.
    /// </summary>
    public partial class NetworkDataStore : SharedNetworkDataStore, INetworkDataStore, IShopDataStore, INativeShopMessageHandler
    {
        private const string SERVER_ADDR_PROTOBUF = "http://203.0.113.10:8330/rest-1.0-SNAPSHOT-ha-group-trunk/acier/v1/api";
        /// <summary>
        /// Both key names are assigned in the static constructor before the class is first used.
        /// </summary>
        private static readonly string m_SessionKeyName;
        private static readonly string m_CredentialsKeyName;
        /// <summary>
        /// The account from the last Register or Authenticate call; ReAuthenticate reuses it and
        /// AbandonUserProfile clears it.
        /// </summary>
        private Model.Credentials m_credentials;
        /// <summary>
        /// Receives the outcome of each version check when set: null when the client is current,
        /// otherwise the exception.
        /// </summary>
        private readonly Action<Exception> m_versionCheckCallback;
        /// <summary>
        /// Sent as the portal id with the statics and product identifier requests; the constructor
        /// and SetGameObjectName both set it to iOS.
        /// </summary>
        private EShopPortal m_ShopPortal;
        private ShopIOS m_ShopBase;
        /// <summary>
        /// The last token NativeShopRequest handed out. It is pre-incremented, so the first request
        /// gets 1, the second 2, and so on.
        /// </summary>
        private int requestTxId;
        /// <summary>
        /// Pending native store requests by token; an entry leaves when its answer arrives or when
        /// the native call that started it throws.
        /// </summary>
        private Dictionary<int, IAsyncDataResult<string>> queue;
        /// <summary>
        /// Name of the game object the native store answers; it is passed to the native side before
        /// each native request.
        /// </summary>
        private string m_shopGameObjectName;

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
            Exception exception;
            // ReadResponse also takes any session token, profile hash and profile the answer
            // carries. Its response is null only when the exception is a transport failure, so
            // needClientUpdate is read only when no exception was raised.
            Response response = ReadResponse(_result, out exception);
            if (null == exception && response.checkVersionResponse.needClientUpdate)
            {
                // A server that answered normally but requires an update is turned into an
                // ACClientOutdated error, so the callback sees it like any other failure.
                exception = new AcierErrorException(new Error.Error(ErrorCode.ACClientOutdated, ErrorCategory.GeneralCategory));
            }
            if (null != m_versionCheckCallback)
            {
                m_versionCheckCallback(exception);
            }
                // Runs after the version callback: the dispatcher releases the callback kept for
                // this result and, if there is one, runs it with the raw result.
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
            // With null credentials nothing is sent and the callback never runs.
            if (null!=_credentials)
            {
                m_credentials = _credentials;
                // The registration request carries only device info, and the server answers with a
                // username and password. The delegate is SendRequest's callback with no scheduler,
                // so OnRegistration gets the typed result together with the caller's own callback
                // and scheduler.
                SendRequest<RegisterUserResponse>(new Request { registerUserRequest = new RegisterUserRequest { trackingDeviceInfo = DeviceInfo() } },
                    delegate(IAsyncResult _asyncResult) { OnRegistration(_asyncResult, _callback, _scheduler); }, null);
            }
        }



        /// <summary>
        /// Callback method for Registration results, either local, fb, google.
        /// </summary>
        /// <param name="_asyncResult">Asynchronous result.</param>
        private void OnRegistration(IAsyncResult _asyncResult, AsyncCallback _callback, IAsyncCallbackScheduler _scheduler)
        {
            IAsyncDataResult<RegisterUserResponse> result = (IAsyncDataResult<RegisterUserResponse>)_asyncResult;
            // EndGetResult gives the request's exception. On failure the caller's callback gets
            // the registration result directly, and no credentials are saved.
            if (null != result.EndGetResult())
            {
                if (null != _callback)
                {
                    _callback(_asyncResult);
                }
                return;
            }
            m_credentials.Username = result.Result().username;
            m_credentials.Password = result.Result().password;
            string data;
            m_credentials.WriteExternal(out data);
            // Saved as JSON under the credentials key, so the next OpenSession authenticates
            // instead of registering again. PlayerPrefs.Save writes it to disk at once rather than
            // waiting for the application to quit.
            PlayerPrefs.SetString(m_CredentialsKeyName, data);
            PlayerPrefs.Save();
            // The caller's callback is passed along, so it fires once, with the authentication
            // result and not the registration result.
            Authenticate(m_credentials, _callback, _scheduler);
        }

        /// <summary>
        /// Callback method for generic credential login.
        /// </summary>
        /// <param name="_result">Asynchronous result.</param>
        private void OnCredentials(IAsyncResult _result)
        {
            UnityEngine.Debug.Log("OnCredentials: " + _result.ToString());
            // Authenticate uses this in place of the default handler; it translates the Response
            // to its AuthAccountResponse field in the same generic way.
            OnGenericRequestComplete(_result, ToType<AuthAccountResponse>);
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
            // With null credentials only a log line is written, and the callback is never invoked.
            if (null != _credentials)
            {
                m_credentials = _credentials;
                // The caller's callback and scheduler go on the returned result, and OnCredentials
                // is the handler that reads the HTTP answer.
                SendRequest<AuthAccountResponse>(new Request { authAccountRequest = new AuthAccountRequest { username = _credentials.Username,
                    password = _credentials.Password, trackingDeviceInfo = DeviceInfo() } }, _callback, _scheduler, null, OnCredentials);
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
            // Setting the name also sets the shop portal to iOS. The name reaches the native side
            // only at the next NativeShopRequest.
            m_ShopPortal = EShopPortal.iOS;
            m_shopGameObjectName = _gameObjectName;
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

        /// <summary>
        /// The native store's answer to a request (UnitySendMessage to the shop's game object): it completes the request of its token.
        /// </summary>
        public void OnNativeShopMessage(string _jsonMessage)
        {
            // The JSON must carry a numeric RequestToken; if it is missing or not numeric, the
            // conversion throws before the queue is checked.
            int requestToken = (int)Newtonsoft.Json.Linq.JObject.Parse(_jsonMessage)["RequestToken"];
            IAsyncDataResult<string> nativeAnswer;
            // Unknown or already answered tokens are ignored, so a repeated message completes
            // nothing a second time.
            if (queue.TryGetValue(requestToken, out nativeAnswer))
            {
                // The entry is removed before completion, so callbacks run by the completion
                // cannot find it again.
                queue.Remove(requestToken);
                ((AsyncDataResult<string>)nativeAnswer).Complete(null, _jsonMessage, null, false);
            }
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
            // Works like VerifyReceipt, except that the returned result is dropped; the outcome
            // reaches only _callback.
            VerifyReceipt(_transactionId, _receiptData, _currencyCode, _cost, _formattedPrice, _callback, _scheduler);
        }

        /// <summary>
        /// The native store priced the products asked for.
        /// </summary>
        protected void OnProductPricingsResult(IAsyncResult _asyncResult)
        {
            // The native answer's AsyncState is the caller's result that NativeShopRequest
            // created, so the pricings complete that result.
            AsyncDataResult<string> nativeAnswer = (AsyncDataResult<string>)_asyncResult;
            AsyncDataResult<ProductPricings> result = (AsyncDataResult<ProductPricings>)nativeAnswer.AsyncState;
            Newtonsoft.Json.Linq.JObject message = Newtonsoft.Json.Linq.JObject.Parse(nativeAnswer.Result());
            // The Products field is converted by Json.NET into ProductPricings, and the result
            // completes without an exception.
            result.Complete(null, message["Products"].ToObject<ProductPricings>(), null, false);
        }

        /// <summary>
        /// The native store made the transaction: its receipt goes to the server, whose verification is the purchase's answer;
        /// the transaction then leaves the store's queue.
        /// </summary>
        protected void OnBuyProductResult(IAsyncResult _asyncResult)
        {
            AsyncDataResult<string> nativeAnswer = (AsyncDataResult<string>)_asyncResult;
            // As with pricings, AsyncState holds the result the caller of BuyProduct received.
            AsyncDataResult<VerifyReceiptResponse> result = (AsyncDataResult<VerifyReceiptResponse>)nativeAnswer.AsyncState;
            Newtonsoft.Json.Linq.JObject transaction = Newtonsoft.Json.Linq.JObject.Parse(nativeAnswer.Result());
            // A field missing from the store's JSON becomes a null string and is sent to the
            // server as null.
            string transactionId = (string)transaction["TransactionId"];
            SendReceipt(transactionId, (string)transaction["Receipt"], (string)transaction["CurrencyCode"], (string)transaction["Cost"],
                (string)transaction["FormattedPrice"], delegate(IAsyncResult _verification)
                {
                    IAsyncDataResult<VerifyReceiptResponse> verification = (IAsyncDataResult<VerifyReceiptResponse>)_verification;
                    // The verification's exception, if any, is passed on to the purchase result.
                    // The transaction is finished either way, so a rejected receipt also leaves
                    // the store queue.
                    Exception exception = verification.EndGetResult();
                    // The transaction is finished before the purchase result completes, so the
                    // purchase callback runs after the native queue has been told to drop it.
                    FinishTransaction(transactionId);
                    result.Complete(null, verification.Result(), exception, false);
                }, null);
        }

        public void ReAuthenticate(AsyncCallback _callback)
        {
            // Reuses the credentials from the last Register or Authenticate. After
            // AbandonUserProfile they are null, so Authenticate only logs.
            Authenticate(m_credentials, _callback, CallbackScheduler.CurrentThread);
        }

        #region Session and requests

        /// <summary>
        /// Setting that points the client at the game server: ACIER_SERVER_URL, else a server on this machine.
        /// (SERVER_ADDR_PROTOBUF is the production address; it is not used.)
        /// </summary>
        public static string ServerUrl
        {
            // ?? replaces only null, so a variable that is set but empty is returned as an empty
            // URL.
            get { return Environment.GetEnvironmentVariable("ACIER_SERVER_URL") ?? "http://127.0.0.1:8330/acier/v1/api"; }
        }

        static NetworkDataStore()
        {
            // The credentials key names the PlayerPrefs entry that holds the account; renaming it
            // makes each device register a new account at its next OpenSession.
            m_SessionKeyName = "Acier.Session";
            m_CredentialsKeyName = "Acier.Credentials";
        }

        /// <summary>
        /// Uses ServerUrl, so the environment variable is read once, when the store is built.
        /// </summary>
        public NetworkDataStore(Action<Exception> _versionCheckCallback = null)
            : this(ServerUrl, _versionCheckCallback)
        {
        }

        /// <summary>
        /// The base class sets up the HTTP client, request signing and dispatcher for _serverPath;
        /// only the version callback, the portal and the native queue are set here.
        /// </summary>
        public NetworkDataStore(string _serverPath, Action<Exception> _versionCheckCallback = null)
            : base(_serverPath)
        {
            m_versionCheckCallback = _versionCheckCallback;
            m_ShopPortal = EShopPortal.iOS;
            queue = new Dictionary<int, IAsyncDataResult<string>>();
        }

        /// <summary>
        /// Asks the server whether this client's protocol is still served; the answer goes to the version check
        /// callback (null, or the error: ACClientOutdated when the client must be updated).
        /// </summary>
        public void CheckVersion(AsyncCallback _callback = null)
        {
            // Goes through Send directly rather than SendRequest, so OnCheckVersion reads the
            // answer and _callback, passed as the send state, gets the raw IAsyncResult instead of
            // a typed result.
            Send(new Request { checkVersionRequest = new CheckVersionRequest { protocolVersion = (uint)AcierProtocolVersion.ACIER_PROTOCOL_VERSION_CURRENT } },
                OnCheckVersion, _callback);
        }

        /// <summary>
        /// Opens the session: on the first connection of this device registers an account and keeps its credentials,
        /// then authenticates with them. The callback gets the IAsyncDataResult of the last request.
        /// </summary>
        public void OpenSession(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // GetString with a null default returns null when the key is absent, and IsNullOrEmpty
            // treats that the same as an emptied entry.
            string data = PlayerPrefs.GetString(m_CredentialsKeyName, null);
            if (string.IsNullOrEmpty(data))
            {
                // A fresh empty Credentials object is filled by OnRegistration from the server's
                // answer.
                Register(new Model.Credentials(), _callback, _scheduler);
            }
            else
            {
                // The JSON written by Credentials.WriteExternal is rebuilt through its public
                // setters.
                Authenticate(JsonConvert.DeserializeObject<Model.Credentials>(data), _callback, _scheduler);
            }
        }

        /// <summary>
        /// Sends a request in the envelope; the result completes with the response of type T the envelope carries.
        /// </summary>
        public IAsyncDataResult<T> SendRequest<T>(Request _request, AsyncCallback _callback, IAsyncCallbackScheduler _scheduler,
            object _state = null, AsyncCallback _handler = null) where T : ProtoBuf.IExtensible
        {
            // _state becomes the returned result's AsyncState, as NativeShopRequest relies on for
            // its own results.
            AsyncDataResult<T> result = new AsyncDataResult<T>(_state);
            result.AddScheduledCallback(new ScheduledCallback(_callback, _scheduler));
            // The handler reads the HTTP answer; by default OnGenericRequestComplete translates
            // the Response with ToType<T>. The delegate passed as send state is the callback that
            // handler releases and calls with its result.
            Send(_request, _handler ?? delegate(IAsyncResult _asyncResult) { OnGenericRequestComplete(_asyncResult, ToType<T>); },
                (AsyncCallback)delegate(IAsyncResult _asyncResult)
                {
                    IAsyncDataResult<T> done = (IAsyncDataResult<T>)_asyncResult;
                    // Copies the origin response, typed value and exception from the handler's
                    // result into the result the caller holds, whose scheduled callback then runs.
                    result.Complete(done.OriginResponse, done.Result(), done.EndGetResult(), false);
                });
            return result;
        }

        /// <summary>
        /// The response of type T in the envelope.
        /// </summary>
        private static T ToType<T>(Response _response)
        {
            // Scans Response's public properties for the first whose type is exactly T; for
            // example, T = AuthAccountResponse picks the property of that type. When nothing
            // matches, or the property is unset, the result is null.
            foreach (System.Reflection.PropertyInfo property in typeof(Response).GetProperties())
            {
                if (property.PropertyType == typeof(T))
                {
                    return (T)property.GetValue(_response, null);
                }
            }
            return default(T);
        }

        private static TrackingDeviceInfo DeviceInfo()
        {
            // Model and OS strings from Unity's SystemInfo; every registration and authentication
            // request carries them.
            return new TrackingDeviceInfo { device = SystemInfo.deviceModel, os = SystemInfo.operatingSystem };
        }

        public bool AbandonUserProfile()
        {
            // Forgets the saved account, the session token and the cached profile, so the next
            // OpenSession registers a new account.
            PlayerPrefs.DeleteKey(m_CredentialsKeyName);
            m_credentials = null;
            m_token = null;
            UserProfile = null;
            // Always returns true.
            return true;
        }

        #endregion

        #region INetworkDataStore

        public IAsyncDataResult<DiscoveryServiceResponse> GetDiscoveryService(string _clientBundleVersion, EPlatform _platform,
            EServerEnvironment _environment, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // The protocol version sent is the constant this client was built with, the same one
            // CheckVersion sends.
            return SendRequest<DiscoveryServiceResponse>(new Request { discoveryServiceRequest = new DiscoveryServiceRequest { acierClientBuildVersion = _clientBundleVersion,
                platform = _platform, environment = _environment, acierClientProtocolVersion = (uint)AcierProtocolVersion.ACIER_PROTOCOL_VERSION_CURRENT } }, _callback, _scheduler);
        }

        public IAsyncDataResult<GetUserProfileResponse> GetPlayerProfile(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<GetUserProfileResponse>(new Request { getUserProfileRequest = new GetUserProfileRequest() }, _callback, _scheduler);
        }

        public IAsyncDataResult<ModifyProfileNameResponse> ModifyPlayerProfileName(string _profileName, string _fbAccessToken = null,
            string _uplayAccessToken = null, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<ModifyProfileNameResponse>(new Request { modifyProfileNameRequest = new ModifyProfileNameRequest { username = _profileName,
                fbAccessToken = _fbAccessToken, uplayAccessToken = _uplayAccessToken } }, _callback, _scheduler);
        }

        public IAsyncDataResult<GetStaticsResponse> GetStatics(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<GetStaticsResponse>(new Request { getStaticsRequest = new GetStaticsRequest { shopPortalId = m_ShopPortal } }, _callback, _scheduler);
        }

        public IAsyncDataResult<TrainAssassinResponse> TrainAssassin(string _assassinId, AssassinSkillInTraining.SkillClass _skillTierClass, int _tierId,
            AssassinSkillInTraining.SkillType _tierSkillType, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<TrainAssassinResponse>(new Request { trainAssassinRequest = new TrainAssassinRequest { assassinId = _assassinId,
                skillClass = _skillTierClass, tierId = _tierId, skillType = _tierSkillType } }, _callback, _scheduler);
        }

        public IAsyncDataResult<QuickFinishTrainingResponse> QuickFinishTraining(string _assassinId, int _calculatedPrice,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<QuickFinishTrainingResponse>(new Request { quickFinishTrainingRequest = new QuickFinishTrainingRequest { assassinId = _assassinId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<AbortTrainingResponse> AbortTraining(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<AbortTrainingResponse>(new Request { abortTrainingRequest = new AbortTrainingRequest { assassinId = _assassinId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<UnlockTierResponse> UnlockTier(string _assassinId, int _tierId, AssassinSkillInTraining.SkillClass _skillClass,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<UnlockTierResponse>(new Request { unlockTierRequest = new UnlockTierRequest { assassinId = _assassinId, tierId = _tierId,
                skillClass = _skillClass } }, _callback, _scheduler);
        }

        public IAsyncDataResult<UnlockPassiveSkillResponse> UnlockPassiveSkill(string _assassinId, int _tierId, AssassinSkillInTraining.SkillClass _skillClass,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<UnlockPassiveSkillResponse>(new Request { unlockPassiveSkillRequest = new UnlockPassiveSkillRequest { assassinId = _assassinId,
                tierId = _tierId, skillClass = _skillClass } }, _callback, _scheduler);
        }

        public IAsyncDataResult<EquipItemResponse> EquipItem(string _assassinId, string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<EquipItemResponse>(new Request { equipItemRequest = new EquipItemRequest { assassinId = _assassinId, itemId = _itemId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<UnequipItemResponse> UnequipItem(string _assassinId, string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<UnequipItemResponse>(new Request { unequipItemRequest = new UnequipItemRequest { assassinId = _assassinId, itemId = _itemId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<SellItemResponse> SellItem(string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<SellItemResponse>(new Request { sellItemRequest = new SellItemRequest { itemId = _itemId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<OpenMissionResponse> OpenMission(string _missionGuid, string _assassinId, string _hirelingId,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<OpenMissionResponse>(new Request { openMissionRequest = new OpenMissionRequest { missionId = _missionGuid,
                assassinId = _assassinId, hirelingId = _hirelingId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<RemoveHirelingAndMissionResponse> RemoveHirelingAndMission(string _hirelingId, string _missionId,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<RemoveHirelingAndMissionResponse>(new Request { removeHirelingAndMissionRequest = new RemoveHirelingAndMissionRequest {
                hirelingId = _hirelingId, missionId = _missionId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<EndMissionResponse> EndMission(MissionResult _missionResult, String _ticket, Boolean _won,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // The _ticket argument travels as the request's missionToken.
            return SendRequest<EndMissionResponse>(new Request { endMissionRequest = new EndMissionRequest { missionResult = _missionResult,
                missionToken = _ticket, won = _won } }, _callback, _scheduler);
        }

        public IAsyncDataResult<CreateAssassinResponse> CreateAssassin(AcierProtocol.Assassin.EClassTypeId _avatarType, string _headGuid, string _firstName,
            string _lastName, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<CreateAssassinResponse>(new Request { createAssassinRequest = new CreateAssassinRequest { classType = _avatarType,
                headGuid = _headGuid, firstName = _firstName, lastName = _lastName } }, _callback, _scheduler);
        }

        public IAsyncDataResult<DeleteAssassinResponse> DeleteAssassin(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<DeleteAssassinResponse>(new Request { deleteAssassinRequest = new DeleteAssassinRequest { assassinId = _assassinId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<ResetSkillTreeResponse> ResetSkillTree(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<ResetSkillTreeResponse>(new Request { resetSkillTreeRequest = new ResetSkillTreeRequest { assassinId = _assassinId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<SetExtendedClassTypeResponse> SetExtendedClass(string _assassinId, AcierProtocol.Assassin.EClassTypeId classType,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<SetExtendedClassTypeResponse>(new Request { setExtendedClassTypeRequest = new SetExtendedClassTypeRequest {
                assassinId = _assassinId, extendedClassType = classType } }, _callback, _scheduler);
        }

        public IAsyncDataResult<UpdateSkillWheelResponse> UpdateSkillWheel(string _assassinId, AcierProtocol.SkillWheel skillWheel,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<UpdateSkillWheelResponse>(new Request { updateSkillWheelRequest = new UpdateSkillWheelRequest { assassinId = _assassinId,
                skillWheel = skillWheel } }, _callback, _scheduler);
        }

        public IAsyncDataResult<IncrementCounterResponse> IncCounter(ECounterType _type, UInt64 _num, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<IncrementCounterResponse>(new Request { incrementCounterRequest = new IncrementCounterRequest { type = _type, num = _num } }, _callback, _scheduler);
        }

        public IAsyncDataResult<DecryptItemResponse> DecryptItem(AcierProtocol.Resources _resources, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<DecryptItemResponse>(new Request { decryptItemRequest = new DecryptItemRequest { investedResources = _resources } }, _callback, _scheduler);
        }

        public IAsyncDataResult<PurchaseInGameItemResponse> PurchaseInGameShopItem(string _shopItemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<PurchaseInGameItemResponse>(new Request { purchaseInGameItemRequest = new PurchaseInGameItemRequest { shopItemId = _shopItemId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<PurchaseAssassinSlotResponse> PurchaseAssassinSlot(Int32 _numAlreadyPurchasedSlots, EResourceType _paymentResource,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // The count is cast to uint in an unchecked context, so -1 would be sent as
            // 4294967295.
            return SendRequest<PurchaseAssassinSlotResponse>(new Request { purchaseAssassinSlotRequest = new PurchaseAssassinSlotRequest {
                numAlreadyPurchasedSlots = (uint)_numAlreadyPurchasedSlots, paymentResource = _paymentResource } }, _callback, _scheduler);
        }

        public IAsyncDataResult<PurchaseInventorySlotResponse> PurchaseInventorySlot(Int32 _numAlreadyPurchasedSlots, EResourceType _paymentResource,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // The same unsigned cast applies as for assassin slots.
            return SendRequest<PurchaseInventorySlotResponse>(new Request { purchaseInventorySlotRequest = new PurchaseInventorySlotRequest {
                numAlreadyPurchasedSlots = (uint)_numAlreadyPurchasedSlots, paymentResource = _paymentResource } }, _callback, _scheduler);
        }

        public IAsyncDataResult<FBStatusResponse> QueryFBStatus(string _accessToken, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<FBStatusResponse>(new Request { fbStatusRequest = new FBStatusRequest { accessToken = _accessToken } }, _callback, _scheduler);
        }

        public IAsyncDataResult<GetServerTimeResponse> GetServerTime(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<GetServerTimeResponse>(new Request { getServerTimeRequest = new GetServerTimeRequest() }, _callback, _scheduler);
        }

        public IAsyncDataResult<GetMailHeadersResponse> GetMailHeaders(long _lastTimeStamp, int _maxHeaders = 0, AsyncCallback _callback = null,
            IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<GetMailHeadersResponse>(new Request { getMailHeadersRequest = new GetMailHeadersRequest { lastTimestamp = _lastTimeStamp,
                maxHeaders = _maxHeaders } }, _callback, _scheduler);
        }

        public IAsyncDataResult<GetMailBodyResponse> GetMailBody(string _headerId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<GetMailBodyResponse>(new Request { getMailBodyRequest = new GetMailBodyRequest { mailId = _headerId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<ProcessMailFriendResponse> ProcessMailFriendRequest(string _headerId, bool _accept, AsyncCallback _callback = null,
            IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<ProcessMailFriendResponse>(new Request { processMailFriendRequest = new ProcessMailFriendRequest { mailHeaderId = _headerId,
                accept = _accept } }, _callback, _scheduler);
        }

        public IAsyncDataResult<ProcessMailGiftResponse> ProcessMailGift(string _headerId, bool _accept, AsyncCallback _callback = null,
            IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<ProcessMailGiftResponse>(new Request { processMailGiftRequest = new ProcessMailGiftRequest { mailHeaderId = _headerId,
                accept = _accept } }, _callback, _scheduler);
        }

        public IAsyncDataResult<SendMailResponse> SendMail(string _receiverId, string _subject, string _body, AsyncCallback _callback = null,
            IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<SendMailResponse>(new Request { sendMailRequest = new SendMailRequest { receiverId = _receiverId, subject = _subject,
                body = _body } }, _callback, _scheduler);
        }

        public IAsyncDataResult<DeleteMailsResponse> DeleteMails(List<string> _headerIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            DeleteMailsRequest request = new DeleteMailsRequest();
            // mailIds is a list the request already holds, so the ids are appended; a null
            // _headerIds makes AddRange throw.
            request.mailIds.AddRange(_headerIds);
            return SendRequest<DeleteMailsResponse>(new Request { deleteMailsRequest = request }, _callback, _scheduler);
        }

        public IAsyncDataResult<SendFriendRequestResponse> SendFriendRequest(string _userId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<SendFriendRequestResponse>(new Request { sendFriendRequestRequest = new SendFriendRequestRequest { userIdHash = _userId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<GetMyFriendsResponse> GetMyFriends(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<GetMyFriendsResponse>(new Request { getMyFriendsRequest = new GetMyFriendsRequest() }, _callback, _scheduler);
        }

        public IAsyncDataResult<RemoveFriendResponse> RemoveFriend(string _userId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<RemoveFriendResponse>(new Request { removeFriendRequest = new RemoveFriendRequest { userIdHash = _userId } }, _callback, _scheduler);
        }

        public IAsyncDataResult<ReadAchievementResponse> ReadAchievement(string _achievmentId, Int32 _rankIdx, AsyncCallback _callback = null,
            IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<ReadAchievementResponse>(new Request { readAchievementRequest = new ReadAchievementRequest { achievementId = _achievmentId,
                rankIdx = _rankIdx } }, _callback, _scheduler);
        }

        public IAsyncDataResult<ClaimAchievementResponse> ClaimAchievement(string _achievmentId, Int32 _rankIdx, AsyncCallback _callback = null,
            IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<ClaimAchievementResponse>(new Request { claimAchievementRequest = new ClaimAchievementRequest { achievementId = _achievmentId,
                rankIdx = _rankIdx } }, _callback, _scheduler);
        }

        public IAsyncDataResult<GetTwitterTimelineResponse> GetTwitterTimeline(ELanguages _language, AsyncCallback _callback = null,
            IAsyncCallbackScheduler _scheduler = null)
        {
            return SendRequest<GetTwitterTimelineResponse>(new Request { getTwitterTimelineRequest = new GetTwitterTimelineRequest { language = _language } }, _callback, _scheduler);
        }

        public IAsyncDataResult<CheatResponse> UserProfileCheat(CheatRequest.CheatType _cheatType, string _assassinId = "", CheatParameters _params = null)
        {
            CheatRequest request = new CheatRequest { type = _cheatType, assassinId = _assassinId };
            // Without parameters the five param fields keep the request's defaults.
            if (null != _params)
            {
                request.param1 = _params.Param1;
                request.param2 = _params.Param2;
                request.param3 = _params.Param3;
                request.param4 = _params.Param4;
                request.param5 = _params.Param5;
            }
            // Sent without a callback or scheduler, so the caller sees the outcome only through
            // the returned result.
            return SendRequest<CheatResponse>(new Request { cheatRequest = request }, null, null);
        }

        public IAsyncDataResult<CheatResponse> GetMissionByName(string _name)
        {
            // The mission name travels in the third parameter slot of a GET_MISSION cheat, with an
            // empty assassin id.
            return UserProfileCheat(CheatRequest.CheatType.GET_MISSION, "", new CheatParameters { Param3 = _name });
        }

        #endregion

        #region IShopDataStore

        public IAsyncDataResult<GetProductIdentifierResponse> GetProductIdentifiers(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // Product ids come from the game server for the current shop portal, while prices come
            // from the native store.
            return SendRequest<GetProductIdentifierResponse>(new Request { getProductIdentifierRequest = new GetProductIdentifierRequest { shopPortalId = m_ShopPortal } },
                _callback, _scheduler);
        }

        public IAsyncDataResult<VerifyReceiptResponse> VerifyReceipt(string _transactionId, string _receiptData, string _currencyCode, string _cost,
            string _formattedPrice, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // The cost string goes into costDecimal unchanged; the client does no parsing.
            return SendRequest<VerifyReceiptResponse>(new Request { verifyReceiptRequest = new VerifyReceiptRequest { transactionId = _transactionId,
                receiptData = _receiptData, currencyCode = _currencyCode, costDecimal = _cost, formattedPrice = _formattedPrice } }, _callback, _scheduler);
        }

        /// <summary>
        /// Prices come from the native store (StoreKit), which answers through OnNativeShopMessage.
        /// </summary>
        public IAsyncDataResult<ProductPricings> GetProductPricings(string[] _productIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // _productIds.Length is passed as the native count, so it matches the marshalled
            // array. A null array throws inside the delegate, and NativeShopRequest turns that
            // into a failed result.
            return NativeShopRequest<ProductPricings>(_callback, _scheduler, OnProductPricingsResult, delegate(int _requestToken) { ShopIOS.RequestProductFromStore(_requestToken, _productIds, _productIds.Length); });
        }

        /// <summary>
        /// A purchase goes through the native store; its receipt is then verified by the server.
        /// </summary>
        public IAsyncDataResult<VerifyReceiptResponse> BuyProduct(string _productId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // OnBuyProductResult turns the store's answer into a receipt verification, so this
            // result completes only after the server replies.
            return NativeShopRequest<VerifyReceiptResponse>(_callback, _scheduler, OnBuyProductResult, delegate(int _requestToken) { ShopIOS.BuyProduct(_requestToken, _productId); });
        }

        /// <summary>
        /// Sends a request to the native store under a new token; its answer (OnNativeShopMessage) goes to _onNativeAnswer.
        /// </summary>
        private IAsyncDataResult<T> NativeShopRequest<T>(AsyncCallback _callback, IAsyncCallbackScheduler _scheduler, AsyncCallback _onNativeAnswer, Action<int> _request)
        {
            AsyncDataResult<T> result = new AsyncDataResult<T>();
            result.AddScheduledCallback(new ScheduledCallback(_callback, _scheduler));
            // The caller's result becomes the native answer's AsyncState, which is how the two
            // answer handlers find the result they must complete.
            AsyncDataResult<string> nativeAnswer = new AsyncDataResult<string>(result);
            nativeAnswer.AddScheduledCallback(new ScheduledCallback(_onNativeAnswer, null));
            int requestToken = ++requestTxId;
            // The request is queued before the native call, so an answer that arrives during
            // _request already finds its entry.
            queue[requestToken] = nativeAnswer;
            try
            {
                // The game object name is pushed before every request so the native side answers
                // the object most recently named.
                ShopIOS.SetNativeGameObjectName(m_shopGameObjectName);
                _request(requestToken);
            }
            catch (Exception exception)
            {
                // If the native call throws, the entry is dropped and the caller's result
                // completes at once with that exception.
                queue.Remove(requestToken);
                result.Complete(null, default(T), exception, true);
            }
            return result;
        }

        #endregion

        void INetworkDataStore.Update()
        {
            // Both interfaces declare Update, and both explicit implementations run the same base
            // Update, so a call through either one has the same effect.
            base.Update();
        }

        void IShopDataStore.Update()
        {
            base.Update();
        }
    }
}

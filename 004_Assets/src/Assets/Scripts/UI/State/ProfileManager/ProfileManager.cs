using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Scripts.Network;
using LORNEREX.Mobile.Net;
using Assets.Scripts.UI.Database;
using AcierProtocol;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Providers;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using Assets.Scripts.Network.Error;
using Resource = AcierProtocol.Resource;
using Resources = AcierProtocol.Resources;
using Error = Assets.Scripts.Network.Error.Error;
using Assets.Scripts.UI.Types;

namespace Assets.Scripts.UI.State.ProfileManager
{
	public sealed partial class ProfileManager : IInAppPurchaseManagerDataStore, IProfileManagerDataStore, IValidated
	{

        #region Members

        public System.DateTime LastUpdate
        {
            get { return default(System.DateTime); }
            private set
            {
            }
        }

		public List<EventDelegate> onProfileUpdate;
		public List<EventDelegate> onAssassinChange;
		public List<EventDelegate> onForceExceptionChange;
        public UIAssasinId CurrentAssassinId
		{
			get { return m_currentAssassin; }
			set
			{
				if (!value.Equals(m_currentAssassin))
				{
					m_currentAssassin = value;
					if(onAssassinChange != null)
					{
						EventDelegate.Execute(onAssassinChange);
					}
				}
			}
		}
        public UIAssasinId LastSelectedHirleingId
        {
            get { return m_lastSelectedHirleing; }
            set
            {
                if (!value.Equals(m_lastSelectedHirleing))
                {
                    m_lastSelectedHirleing = value;
                    if (onAssassinChange != null)
                    {
                        EventDelegate.Execute(onAssassinChange);
                    }
                }
            }
        }
		public bool EnableUpdates { set { m_allowUpdates = value; } }
		public UIMissionToken MissionTicket { get; set; }

        private readonly UnityTimer m_timer;
        private readonly List<PropertyInfo> m_flatProperties;
        private AcierProtocol.UserProfile m_profile;
        private UIAssasinId m_currentAssassin;
        private UIAssasinId m_lastSelectedHirleing;
        private bool m_allowUpdates;
		private const int s_UpdateTimer = 600;
		private const int FetchResultMaxRetryCount = 4;
		private const int FetchResultMaxRecursionDepth = 1;
		private const float RetryRequestDelay = 5.0f;
		private const float RetryRequestBase = 1.6f;
		public int ForceErrorCategory { get; private set; }
		public int ForceErrorCode { get; private set; }
		public int ForceErrorCount { get; private set; }
		public bool ForceErrorDuringSync { get; private set; }

		private NetworkDataStore DataStore { get; set; }

		/// <summary>
		/// Whether the user profile has arrived from the server.
		/// </summary>
		public bool Valid
		{
			get { return m_profile != null; }
		}

		/// <summary>The last profile created by the game's start (the one the screens show).</summary>
		public static ProfileManager Instance { get; private set; }

		public AcierProtocol.UserProfile UserProfile { get { return m_profile; } }

		#endregion Members

		public ProfileManager()
		{
			ForceErrorCount = -1;
			Instance = this;
			m_timer = new UnityTimer(s_UpdateTimer, HandleTimerEvent);
		}

		/// <summary>
		/// A request failed with an error that retrying cannot mend: it is logged (unless the caller handles it itself)
		/// and handed to the caller's callback.
		/// </summary>
		private void HandleFatalError<T>(Exception _error, DelegateAsyncResult<T> _delegateAsyncResult, AsyncCallback _callback,
			IAsyncCallbackScheduler _scheduler, Action<T> _delegateHandleUpdate)
		{
			if (!Error.CancelLoggingFatal)
			{
				CRDebug.LogError("ProfileManager: fatal error: " + _error.Message);
			}
			if (_callback != null)
			{
				_callback.CopyAsyncDataResultAndShedule<T>(null, _error, _scheduler);
			}
		}

		#region PlayerData

		private void UpdateProfileTimers(AcierProtocol.UserProfile _profile)
		{
			// Just default on something here as an error has likely occurred between the frontend that is storing the data and the backend that is serving it.
			var nowServerTime = new DateTime();
			if(ServerTimeManager.Instance != null)
			{
				nowServerTime = ServerTimeManager.Instance.ServerTime;
			}

			int deltaTimeMs = 0;

			foreach (var assassin in _profile.assassins.assassins)
			{
				AssassinSkillInTraining training = assassin.assassinSkillInTraining;
				if (training != null && training.remainingTimeInMs > 0)
				{                    
					deltaTimeMs = (int)((nowServerTime - DateTimeOffset.FromUnixTimeMilliseconds(training.startTime).UtcDateTime).TotalMilliseconds);
					training.remainingTimeInMs = training.totalTimeInMs - (deltaTimeMs <= training.totalTimeInMs ? deltaTimeMs : training.totalTimeInMs);
				}				
			}
		}

		private void Merge(Counter _counter)
		{
			m_profile.counters.counters.RemoveAll(_c => _c.type == _counter.type);
			m_profile.counters.counters.Add(_counter);
		}

        private void Merge(FriendProfiles _friends)
        {
            m_profile.friends = _friends;
        }

		private void Merge(AcierProtocol.UserProfile userProfile)
		{
			m_profile = userProfile;
		}

		private void HandleTimerEvent(float _duration, int _loops)
		{
            #warning: This IF-statment is a workaround, to get right time to the TimeManager, quickfix:PBI#15608
            if (ServerTimeManager.Instance == null)
            {
                return;
            }
			// Dont allow updating of the user profile unless related page is visible.
			if (!m_allowUpdates)
			{
				return;
			}

			if (m_profile != null)
			{
				UpdateProfileTimers(m_profile);

				if (onProfileUpdate != null)
				{
					EventDelegate.Execute(onProfileUpdate);
				}
			}

			GetServerTime(null);
		}

        #endregion PlayerData

		private void GenericDataStoreCall<T>(DelegateAsyncResult<T> delegateAsyncResult, AsyncCallback _callback = null,
			IAsyncCallbackScheduler _scheduler = null, Action<T> delegateHandleUpdate = null, int _callDepth = 0)
		{
			DataProvider.Instance.StartCoroutine(GenericDataStoreCallRoutine(delegateAsyncResult, _callback, _scheduler, delegateHandleUpdate, _callDepth));
		}

		private IEnumerator GenericDataStoreCallRoutine<T>(DelegateAsyncResult<T> delegateAsyncResult, AsyncCallback _callback,
			IAsyncCallbackScheduler _scheduler, Action<T> delegateHandleUpdate, int _callDepth)
		{
			Error.DataStoreRetryResult dataStoreRetryResult = Error.DataStoreRetryResult.CONTINUE;
			IAsyncDataResult<T> result = null;

#if UNITY_EDITOR
            // needs to be outside of try/catch for stacktrace.
            if (ForceErrorCount >= 0)
            {
                Exception throwingError;
                switch (ForceErrorCategory)
                {
                    case 6:
                        throwingError = new CheatDisabledException((uint)ForceErrorCode, "dummy error message returned from service", "edslksjdbskjbslkb");
                        break;
                    case 5:
                        throwingError = new InGameShopResponseException((uint)ForceErrorCode, "dummy error message returned from service");
                        break;
                    default:
                        throwingError = new HttpException((uint)ForceErrorCode, "dummy error message returned from service");
                        break;
                }
                AcierProtocol.StatusCode code = (StatusCode)Enum.ToObject(typeof(StatusCode), ForceErrorCode);
                string fieldName = Enum.GetValues(typeof(StatusCode)).GetValue(0).ToString();
                T response = default(T);
                foreach (object enumValue in Enum.GetValues(typeof(StatusCode)))
                {
                    code = (StatusCode)Enum.ToObject(typeof(StatusCode), enumValue);
					if (code.ToValue() == ForceErrorCode)
                    {
                        fieldName = code.ToString();
						break;
                    }
                }
                Type BaseResponse = typeof(T).Assembly.GetType("AcierProtocol." + fieldName + "Response");
                response = (T)(Activator.CreateInstance(BaseResponse));
                if (fieldName == "GetTwitterTimeline")
                {
                    response = (T)(System.Convert.ChangeType(
                        new AcierProtocol.GetTwitterTimelineResponse(AcierProtocol.EReturnStatus.DUPLICATE_REQUEST), 
                        BaseResponse));
                }
                result = new FakeAsyncDataResult<T>(_errorToReturn: throwingError, _responseToReturn: response);
            }
#endif
			while (dataStoreRetryResult != Error.DataStoreRetryResult.GIVEUP && _callDepth <= FetchResultMaxRecursionDepth)
			{
				Exception error = null;
				try
				{
					if(ForceErrorCount == 0) { ForceErrorCount = -1; }
					else if (ForceErrorCount < 0)
					{
						result = delegateAsyncResult();
					}
				}
				catch (WebStatusException e)
				{
					error = e;
				}

				if (error == null)
				{
					yield return new WaitUntilWhileKeepingScreenAlive(
						(ar) => ar.IsCompleted,
						delegate (IAsyncResult ar) { error = result.EndGetResult(); },
						result);
				}

                if (error == null)
                {
                    T value = result.Result();
                    if (result.OriginResponse != null && result.OriginResponse.userProfile != null) { SetUserProfile(result.OriginResponse.userProfile); }
                    if (value != null && delegateHandleUpdate != null)
                    {
						delegateHandleUpdate(value);
					}
				}

				if (error != null)
				{
                    // If another more urgent error appeared for this call (regardless if it came from a httpException or not) use the fatal handler.
                    dataStoreRetryResult = Error.ErrorStatusCodePairExists((uint)StatusCode.DUPLICATE_REQUEST, error)
						? Error.DataStoreRetryResult.CONTINUE
                        : Error.ErrorStatusCodePairExists((uint)StatusCode.UNRECOVERABLE, error) ||
							Error.ErrorStatusCodePairExists((uint)StatusCode.NOT_IMPLEMENTED, error) ||
							Error.ErrorStatusCodePairExists((uint)StatusCode.LIMIT_EXCEEDED, error)
							? Error.DataStoreRetryResult.FATAL
							: Error.DataStoreRetryResult.NONFATAL;

					_callDepth++;
                    switch (dataStoreRetryResult)
                    {
                    case Error.DataStoreRetryResult.NONFATAL:
                    {
						CRDebug.Log(String.Format("Querying result failed with nonfatal error. Retrying query in {0}", RetryRequestDelay));
                        ErrorState error3 = Error.CreateErrorState(Error.ErrorSource.None);
                        Error.PushErrorState(error3);

                        var initialElapsedTime = Time.realtimeSinceStartup;
                        var retryAsyncData = delegateAsyncResult();
                        yield return new WaitUntilWhileKeepingScreenAlive(
	                        (_) => (Time.realtimeSinceStartup - initialElapsedTime) > (RetryRequestDelay / Error.PushedErrorStatesCount()),
	                        delegate { retryAsyncData.EndGetResult(); },
	                        retryAsyncData);

                        Error.PopErrorState(Error.ErrorSource.MethodCall);

                    }
                    break;
                    case Error.DataStoreRetryResult.FATAL:
                    {
                        AsyncCallback callback = _callback;
                        IAsyncCallbackScheduler scheduler = _scheduler;
                        HandleFatalError(error, delegateAsyncResult, callback, scheduler, delegateHandleUpdate);  
                        // note: the caller has the error; the request is not sent again
                        dataStoreRetryResult = Error.DataStoreRetryResult.GIVEUP;
                    }
                    break;
                    }
                }
                else
                {
                    dataStoreRetryResult = Error.DataStoreRetryResult.GIVEUP;
                    if (_callback != null)
                    {
                        copyAsyncDataResultAndShedule(result, error, _callback, _scheduler);
                    }
                }
            }
		}

		#region Rest call Requests

        public void UpdateUserProfile(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null,
		    int _callDepth = 0)
		{
            GetUserProfileRequest req = new GetUserProfileRequest();
			DelegateAsyncResult<AcierProtocol.GetUserProfileResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.UpdateResources(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, ResponseHandler.HandleUpdateResourcesResponse, _callDepth);
		}

		public void VerifyReceipt(string _transactionId, string _receiptData, string _currencyCode, string _cost,
			string _formattedPrice, AsyncCallback _callback = null,
			IAsyncCallbackScheduler _scheduler = null)
		{
			// create the request
			VerifyReceiptRequest req = new VerifyReceiptRequest
			{
				transactionId = _transactionId,
				receiptData = _receiptData,
                currencyCode = _currencyCode,
                costDecimal = _cost,
                formattedPrice = _formattedPrice
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.VerifyReceiptResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.VerifyReceipt(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, (response) =>
			{
				ResponseHandler.HandleVerifyReceiptResponse(response);
			});
		}

        public void ModifyPlayerProfileName(string _profileName, string _fbAccessToken = null, string _uplayAccessToken = null, 
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            var message = new ModifyProfileNameRequest
            {
                username = _profileName,
                fbAccessToken = _fbAccessToken,
                uplayAccessToken = _uplayAccessToken
            };

            DelegateAsyncResult<AcierProtocol.ModifyProfileNameResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.ModifyProfileName(message);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnModifyProfileNameResponse);
        }

        public void QueryFbStatus(string _fbAccessToken, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
			// Create the request
			FBStatusRequest message = new FBStatusRequest
			{
				accessToken = _fbAccessToken
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.FBStatusResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.QueryFbStatus(message);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, ResponseHandler.HandleQueryFbStatusResponse);
        }

		public void GetServerTime(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			GetServerTimeRequest req = new GetServerTimeRequest();

			DelegateAsyncResult<AcierProtocol.GetServerTimeResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetServerTime(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler,
				ResponseHandler.HandleGetServerTimeResponse);
		}

		public void GetStatics(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0)
		{
			GetStaticsRequest req = new GetStaticsRequest();
			DelegateAsyncResult<AcierProtocol.GetStaticsResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetStatics(req);

			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnGetStaticsResponse, _callDepth);
		}

		#region Assassin Management
        public void TrainAssassin(string _assassinId, AssassinSkillInTraining.SkillClass _skillTierClass, int _tierId, AssassinSkillInTraining.SkillType _tierSkillType, 
			AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
			// Create the request
			TrainAssassinRequest message = new TrainAssassinRequest
			{
				skillClass = _skillTierClass,
				tierId = _tierId,
				assassinId = _assassinId,
				skillType = _tierSkillType
			};
            DelegateAsyncResult<AcierProtocol.TrainAssassinResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.TrainAssassin(message);
			GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					_callback(ar);
        		}, _scheduler, ResponseHandler.HandleTrainAssassinResponse);
		}

        public void QuickFinishTraining(string _assassinId, int _calculatedPrice, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
			// Create the request
			QuickFinishTrainingRequest message = new QuickFinishTrainingRequest
			{
				assassinId = _assassinId
			};
            DelegateAsyncResult<AcierProtocol.QuickFinishTrainingResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.QuickFinishTraining(message);
			GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
				_callback(ar);
			}, _scheduler, ResponseHandler.HandleQuickFinishTrainingResponse);
		}

		public void AbortTraining(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			AbortTrainingRequest message = new AbortTrainingRequest
			{
				assassinId = _assassinId
			};
			DelegateAsyncResult<AcierProtocol.AbortTrainingResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.AbortTraining(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
			{
				_callback(ar);
			}, _scheduler, ResponseHandler.HandleAbortTrainingResponse);
		}

        public void UnlockTier(string _assassinId, int _tierId, AssassinSkillInTraining.SkillClass _skillClass, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // Create the request
            UnlockTierRequest message = new UnlockTierRequest 
            {
                assassinId = _assassinId,
                tierId = _tierId,
                skillClass = _skillClass
            };
        
            DelegateAsyncResult<AcierProtocol.UnlockTierResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.UnlockTier(message);
	        GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
                    _callback(ar);
	        }, _scheduler, ResponseHandler.HandleUnlockTierResponse);
        }

		public void UnlockPassiveSkill(string _assassinId, int _tierId, AssassinSkillInTraining.SkillClass _skillClass, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			UnlockPassiveSkillRequest message = new UnlockPassiveSkillRequest
			{
				assassinId = _assassinId,
				tierId = _tierId,
				skillClass = _skillClass
			};

			DelegateAsyncResult<AcierProtocol.UnlockPassiveSkillResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.UnlockPassiveSkill(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
				{
					_callback(ar);
				}, _scheduler, ResponseHandler.HandleUnlockPassiveSkillResponse);
		}

		public void EquipItem(string _assassinId, string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			EquipItemRequest message = new EquipItemRequest
			{
				itemId = _itemId,
				assassinId = _assassinId
			};
			DelegateAsyncResult<AcierProtocol.EquipItemResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.EquipItem(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
			{
				_callback(ar);
			}, _scheduler, ResponseHandler.HandleEquipItemResponse);
		}

		public void UnequipItem(string _assassinId, string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			UnequipItemRequest message = new UnequipItemRequest
			{
				itemId = _itemId,
				assassinId = _assassinId
			};
			DelegateAsyncResult<AcierProtocol.UnequipItemResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.UnequipItem(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
			{
				_callback(ar);
			}, _scheduler, ResponseHandler.HandleUnequipItemResponse);
		}

		public void SellItem(string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			SellItemRequest message = new SellItemRequest
			{
				itemId = _itemId
			};
			DelegateAsyncResult<AcierProtocol.SellItemResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.SellItem(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
			{
				_callback(ar);
			}, _scheduler, ResponseHandler.HandleSellItemResponse);
		}
		#endregion

		#region Mission Management

		public void OpenMission(string _missionGuid, string _assassinId, string _hirelingId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			OpenMissionRequest message = new OpenMissionRequest
			{
				assassinId = _assassinId,
				missionId = _missionGuid,
				hirelingId = _hirelingId
			};
			DelegateAsyncResult<AcierProtocol.OpenMissionResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.OpenMission(message);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnOpenMissionResponse);
		}

		public void EndMission(MissionResult _missionResult, string _ticket, bool _won, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			EndMissionRequest message = new EndMissionRequest
			{
				missionToken = _ticket,
				missionResult = _missionResult,
                won = _won
			};
            DelegateAsyncResult<AcierProtocol.EndMissionResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.EndMission(message);

            GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{                  
                    AcierProtocol.EndMissionResponse response = ((IAsyncDataResult<AcierProtocol.EndMissionResponse>)ar).Result();
                    _callback(ar);
					CRDebug.Assert(response != null, _assert_message: "EndMissionResponse cannot be null");
				}, _scheduler, ResponseHandler.HandleEndMissionResponse);
		}

		public void RemoveHirelingAndMission(string _hirelingId, string _missionId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			RemoveHirelingAndMissionRequest message = new RemoveHirelingAndMissionRequest
			{
				hirelingId = _hirelingId,
				missionId = _missionId
			};
			DelegateAsyncResult<AcierProtocol.RemoveHirelingAndMissionResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.RemoveHirelingAndMission(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
				{
					_callback(ar);
				}, _scheduler, ResponseHandler.HandleRemoveHirelingAndMissionResponse);
		}
		#endregion
		#region Slot Management

		public void CreateAssassin(Assassin.EClassTypeId _avatarType, string _headGuid, string _firstName, string _lastName, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			CreateAssassinRequest message = new CreateAssassinRequest
			{
				classType = _avatarType,
				headGuid = _headGuid,
				firstName = _firstName,
				lastName = _lastName
			};
			DelegateAsyncResult<AcierProtocol.CreateAssassinResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.CreateAssassin(message);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler);
		}

		public void DeleteAssassin(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			DeleteAssassinRequest message = new DeleteAssassinRequest
			{
				assassinId = _assassinId
			};
            DelegateAsyncResult<AcierProtocol.DeleteAssassinResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.DeleteAssassin(message);
            GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					CurrentAssassinId = new UIAssasinId(null);

					_callback(ar);
				}, _scheduler, ResponseHandler.HandleDeleteAssassinResponse);
		}

		public void ResetSkillTree(string _assassinId, AsyncCallback _callback = null,	IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			ResetSkillTreeRequest message = new ResetSkillTreeRequest
			{
				assassinId = _assassinId
			};

            DelegateAsyncResult<AcierProtocol.ResetSkillTreeResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.ResetSkillTree(message);
            GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					_callback(ar);
				}, _scheduler, ResponseHandler.HandleResetSkillTreeResponse);
		}

		#endregion
		#region Assassin Cheat

		public void SetExtendedClass(string _assassinId, Assassin.EClassTypeId classType, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			SetExtendedClassTypeRequest req = new SetExtendedClassTypeRequest
			{
				assassinId = _assassinId,
				extendedClassType = classType
			};

			DelegateAsyncResult<AcierProtocol.SetExtendedClassTypeResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.SetExtendedClass(req);
			GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					_callback(ar);
				}, _scheduler, ResponseHandler.HandleSetExtendedClassResponse);
		}
        public void UpdateSkillWheel(string _assassinId, AcierProtocol.SkillWheel skillWheel, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // Create the request
            UpdateSkillWheelRequest message = new UpdateSkillWheelRequest
            {
                assassinId = _assassinId,
                skillWheel = skillWheel
            };

            DelegateAsyncResult<AcierProtocol.UpdateSkillWheelResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.UpdateSkillWheel(message);
            GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
            {
                _callback(ar);
            }, _scheduler, ResponseHandler.HandleUpdateSkillWheelResponse);
        }
		#endregion

		#region Iventory Management

		public void IncCounter(ECounterType _type, ulong _num, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			IncrementCounterRequest req = new IncrementCounterRequest
			{
				type = _type,
				num = _num
			};

            DelegateAsyncResult<AcierProtocol.IncrementCounterResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.IncrementCounter(req);
            GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, delegate(IncrementCounterResponse response)
	        {
				Merge(response.newCounterState);
			});
		}

		public void DecryptItem(Resources _resources, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			DecryptItemRequest message = new DecryptItemRequest();
            message.investedResources = _resources;
		    DelegateAsyncResult<AcierProtocol.DecryptItemResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.DecryptItem(message);
		    GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnDecryptItemResponse);
		}

		public void UserProfileCheat(CheatRequest.CheatType _cheatType, string _assassinId = "", CheatParameters _params = null, AsyncCallback _callback = null,
			IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			CheatRequest req = new CheatRequest { type = _cheatType };
            req.assassinId = _assassinId;

            if (_params != null)
            {
                req.param1 = _params.Param1; req.param2 = _params.Param2; req.param3 = _params.Param3; req.param4 = _params.Param4; req.param5 = _params.Param5;
            }

            DelegateAsyncResult<AcierProtocol.CheatResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.UserCheat(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnCheatResponse);
		}

		#endregion

		#region Shop

		public void GetMissionByName(string _name, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			var req = new CheatRequest { type = CheatRequest.CheatType.GET_MISSION, param3 = _name };

			DelegateAsyncResult<AcierProtocol.CheatResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetMissionByName(req);

			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler);
		}

		public void PurchaseInGameShopItem(string _shopItemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create the request
			PurchaseInGameItemRequest req = new PurchaseInGameItemRequest
			{
				shopItemId = _shopItemId
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.PurchaseInGameItemResponse> delegateAsyncResult = () => DataProvider.Instance.RequestAcierService.PurchaseInGameShopItem(req);
			GenericDataStoreCall(delegateAsyncResult,
				delegate (IAsyncResult ar)
				{
					_callback(ar);
				}, _scheduler, ResponseHandler.HandlePurchaseInGameShopItemResponse);
		}

		public void PurchaseAssassinSlot(int _numAlreadyPurchasedSlots, EResourceType _paymentResource, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create the request
			PurchaseAssassinSlotRequest req =
                new PurchaseAssassinSlotRequest
			{
				numAlreadyPurchasedSlots = (uint)_numAlreadyPurchasedSlots,
                paymentResource = _paymentResource
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.PurchaseAssassinSlotResponse> delegateAsyncResult = () => DataProvider.Instance.RequestAcierService.PurchaseAssassinSlot(req);
			GenericDataStoreCall(delegateAsyncResult,
				delegate (IAsyncResult ar)
				{
                    AcierProtocol.PurchaseAssassinSlotResponse response = ((IAsyncDataResult<AcierProtocol.PurchaseAssassinSlotResponse>)ar).Result();
                    this.HandlePurchaseSlotWithResourceResponse(ar, response, _paymentResource, _callback);
			    }, _scheduler, ResponseHandler.HandlePurchaseAssassinSlotResponse);
		}

		public void PurchaseInventorySlot(int _numAlreadyPurchasedSlots, EResourceType _paymentResource, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create the request
			PurchaseInventorySlotRequest req = new PurchaseInventorySlotRequest
			{
				numAlreadyPurchasedSlots = (uint)_numAlreadyPurchasedSlots,
                paymentResource = _paymentResource
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.PurchaseInventorySlotResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.PurchaseInventorySlot(req);
            GenericDataStoreCall(
                delegateAsyncResult,
                (ar) =>
                {
                    AcierProtocol.PurchaseInventorySlotResponse response = ((IAsyncDataResult<AcierProtocol.PurchaseInventorySlotResponse>)ar).Result();
                    this.HandlePurchaseSlotWithResourceResponse(ar, response, _paymentResource, _callback);
                },
                _scheduler,
                ResponseHandler.HandlePurchaseInventorySlotResponse);
		}

	    private void HandlePurchaseSlotWithResourceResponse(IAsyncResult ar, ProtoBuf.IExtensible response, EResourceType _paymentResource, AsyncCallback _callback)
	    {

            // callback with the response on the front end
            _callback(ar);
	    }

		public void GetMailHeaders(long _lastTimeStamp, int _maxHeaders = 0, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			GetMailHeadersRequest req = new GetMailHeadersRequest
			{
				lastTimestamp = _lastTimeStamp,
				maxHeaders = _maxHeaders
			};

			// start request
			DelegateAsyncResult<AcierProtocol.GetMailHeadersResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetMailHeaders(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler,
				ResponseHandler.HandleGetMailHeadersResponse);
		}

		public void GetMailBody(string _headerId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			GetMailBodyRequest req = new GetMailBodyRequest
			{
				mailId = _headerId
			};

			// start request
			DelegateAsyncResult<AcierProtocol.GetMailBodyResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetMailBody(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler,
				ResponseHandler.HandleGetMailBodyResponse);
		}

		public void ProcessMailFriendRequest(string _headerId, bool _accept, AsyncCallback _callback = null,
			IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			ProcessMailFriendRequest req = new ProcessMailFriendRequest
			{
                mailHeaderId = _headerId,
                accept = _accept
			};

			// start request
			DelegateAsyncResult<ProcessMailFriendResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.ProcessMailFriendRequest(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler,
				ResponseHandler.HandleProcessMailFriendRequestResponse);
		}

		public void ProcessMailGift(string _headerId, bool _accept, AsyncCallback _callback = null,
			IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			ProcessMailGiftRequest req = new ProcessMailGiftRequest
			{
				mailHeaderId = _headerId,
                accept = _accept
			};

			// start request
			DelegateAsyncResult<ProcessMailGiftResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.ProcessMailGift(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler,
				ResponseHandler.HandleProcessMailGiftResponse);
		}

        public void SendMail(string _receiverId, string _subject, string _body, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			SendMailRequest req = new SendMailRequest
			{
                receiverId = _receiverId,
				subject = _subject,
				body = _body
			};

			// start request
			DelegateAsyncResult<SendMailResponse> delegateAsyncResult = ()=> DataProvider.Instance.RequestAcierService.SendMail(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, 
                ResponseHandler.HandleSendMailResponse);
        }

        public void DeleteMails(List<string> _headerIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // create request
            DeleteMailsRequest req = new DeleteMailsRequest();         
            req.mailIds.AddRange(from header in _headerIds select header);
            
			// start request
			DelegateAsyncResult<DeleteMailsResponse> delegateAsyncResult = () => DataProvider.Instance.RequestAcierService.DeleteMails(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler);
			
        }

        #endregion Shop

		#region Friends

		public void SendFriendRequest(string _userIdHash, AsyncCallback _callback = null,
			IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			SendFriendRequestRequest req = new SendFriendRequestRequest
			{
                userIdHash = _userIdHash
			};

			// start request
			DelegateAsyncResult<AcierProtocol.SendFriendRequestResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.SendFriendRequest(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler,
				ResponseHandler.HandleSendFriendRequestResponse);
		}

		public void GetMyFriends(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			GetMyFriendsRequest req = new GetMyFriendsRequest();

			// start request
			DelegateAsyncResult<AcierProtocol.GetMyFriendsResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetMyFriends(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, this.OnGetMyFriendsResponse);
		}

		public void RemoveFriend(string _userId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			AcierProtocol.RemoveFriendRequest req = new AcierProtocol.RemoveFriendRequest
			{
                userIdHash = _userId
			};

			// start request
			DelegateAsyncResult<AcierProtocol.RemoveFriendResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.RemoveFriend(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler,
				ResponseHandler.HandleRemoveFriendResponse);
		}
        #endregion Friends

        #region Achievements

        public void ReadAchievement(string _achievmentId, int _rankIdx, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // create request
            ReadAchievementRequest req = new ReadAchievementRequest();
            req.achievementId = _achievmentId;
            req.rankIdx = _rankIdx;

            // start request
            DelegateAsyncResult<AcierProtocol.ReadAchievementResponse> delegateAsyncResult = () => DataProvider.Instance.RequestAcierService.ReadAchievement(req);
            GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, 
                ResponseHandler.HandleReadAchievementResponse);
        }

        public void ClaimAchievement(string _achievmentId, int _rankIdx, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // create request
            ClaimAchievementRequest req = new ClaimAchievementRequest();
            req.achievementId = _achievmentId;
            req.rankIdx = _rankIdx;

            // start request
            DelegateAsyncResult<AcierProtocol.ClaimAchievementResponse> delegateAsyncResult = ()=>DataProvider.Instance.RequestAcierService.ClaimAchievement(req);
            GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, ResponseHandler.HandleClaimAchievementResponse);
        }
        #endregion Achievements

        #region World of Assassins
		/// <summary>
		/// Gets the Twitter Timeline feed for World of Assassins.
		/// </summary>
		/// <param name="_language">The preferred feed language to use.</param>
		public void GetTwitterTimeline(ELanguages _language, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // create request
            GetTwitterTimelineRequest req = new GetTwitterTimelineRequest();
			req.language = _language;

            // start request
            DelegateAsyncResult<AcierProtocol.GetTwitterTimelineResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.GetTwitterTimeline(req);
            GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, ResponseHandler.HandleTwitterTimeline);
        }
        #endregion

		#endregion

        #region Static Methods

        private void copyAsyncDataResultAndShedule<T>(IAsyncDataResult<T> _originResult, Exception _error, AsyncCallback _callback, IAsyncCallbackScheduler _scheduler)
        {
            Assert.AssertNonNull(_callback);

            _callback.CopyAsyncDataResultAndShedule<T>(_originResult, _error, _scheduler);
        }

        #endregion Static Methods
       
        public void Update()
        {
			if (m_timer != null)
			{
				m_timer.Update();
			}

		}

		public void GetProductIdentifiers(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0)
		{
			string platform = 
#if UNITY_WSA
				"WindowsStore";
#else
				Application.platform.ToString();
#endif
			// create request
			GetProductIdentifierRequest req = new GetProductIdentifierRequest
			{
			};

			// start request
			DelegateAsyncResult<GetProductIdentifierResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetProductIdentifiers(req);

			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnGetProductIdentifierResponse, _callDepth);
		}

		public void GetProductPricings(string[] _productIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0)
		{
			// create request
			string[] req = _productIds;

			// start request
			DelegateAsyncResult<Assets.Scripts.Network.Shop.ProductPricings> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetProductPricings(req);

			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, ResponseHandler.HandleGetProductPricingsResponse, _callDepth);
		}

		public void PurchaseProductFromShop(string _productId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0)
		{
			// create request
			string req = _productId;

			// start request
			DelegateAsyncResult<VerifyReceiptResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.PurchaseProductFromShop(req);

			// Do not log 'Error.DataStoreRetryResult.FATAL' to crittercism for this call, the handling is same as _PurchaseProductCallback
			Error.PushCancelLoggingFatal();
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, ResponseHandler.HandlePurchaseProductFromShopResponse, _callDepth);
			Error.PopCancelLoggingFatal();
		}

        public void SetDataStore(NetworkDataStore dataStore)
        {
            DataStore = dataStore;
            UserProfile profile = DataStore.UserProfile;
            if (profile != null)
            {
                ResponseHandler.SetDataStore(DataStore);
                SetUserProfile(profile);
            }
            else
            {
                #if UNITY_EDITOR
                CRDebug.LogError("User profile is null in ProfileManager.SetDataStore.\n" +
                    "Use eventhandler if you need to access this information before it has been initialized by the server.");
                #endif
            }
        }

        private void SetUserProfile(AcierProtocol.UserProfile _usr)
        {
            double num1 = (m_profile == null ? -1 : m_profile.version);
            double num2 = _usr.version;
            if (num1 > num2)
            {
                CRDebug.LogWarning("ProfileManager.SetUserProfile: Intercept setting new user profile due to counter version difference. (" +
                    num2 + "<" + num1 + "<" + m_profile.version + ")");
                UpdateUserProfile();
                return;
            }
            m_profile = _usr;
        }

		public void ForceException(int _errorCategory, int _errorCode, int _count, bool _forceErrorDuringSync)
		{
			ForceErrorCategory = _errorCategory;
			ForceErrorCode = _errorCode;
			ForceErrorCount = _count;
			ForceErrorDuringSync = _forceErrorDuringSync;
		}

        private static void OnModifyProfileNameResponse(AcierProtocol.ModifyProfileNameResponse response)
        {
        }

        private static void OnGetStaticsResponse(GetStaticsResponse response)
        {
            TemplateManager templates = GuiDatabaseManager.TemplateManager;
            templates.AvatarDefinition = response.avatarClassDefinitions;
            templates.XpPerLevelTable = response.xpPerLevelTable;
            templates.ItemSellMapping = response.itemSellMapping;
            templates.LocationUnlockMappings = response.locationUnlockMappings;
            templates.ShopTable = response.shopTable;
            templates.TimeTable = response.timeTable;
            templates.TimeToHardCurrencyMapping = response.timeToHardCurrencyMapping;
            templates.HCShopTable = response.hcShopTable;
            templates.ItemDecryptionMapping = response.itemDecryptionMapping;
            templates.ItemDecryptionRanges = response.itemDecryptionRanges;
            templates.InventorySlotsCostsMapping = response.inventorySlotCostsMapping;
            templates.Globals = response.globals;
            templates.LevelSliceToRewardMapping = response.levelSliceToRewardMapping;
            templates.LevelSliceWidth = response.levelSliceWidth;
            templates.StoryMissionRewardMapping = response.storyMissionRewardMapping;
        }

        private static void OnOpenMissionResponse(OpenMissionResponse response)
        {
            ResponseHandler.HandleOpenMissionResponse(response);
        }

        private static void OnDecryptItemResponse(DecryptItemResponse response)
        {
            ResponseHandler.HandleDecryptItemResponse(response);
        }

        private static void OnCheatResponse(CheatResponse response)
        {
        }

        private void OnGetMyFriendsResponse(GetMyFriendsResponse response)
        {
            if (response.friends != null)
            {
                if (m_profile.friends == null) //Create friends list if does not yet exist.
                {
                    m_profile.friends = new FriendProfiles();
                }
                foreach (var friend in m_profile.friends.friendProfiles)
                {
                    if (!response.friends.friendProfiles.Contains(friend))
                    {
                        #if UNITY_EDITOR
                        CRDebug.LogError("ProfileManager.GetValidateResult: Sanity failed. User profile had friends that did not exist on response.");
                        #endif
                    }
                }
                Merge(response.friends);
            }
        }

        private static void OnGetProductIdentifierResponse(GetProductIdentifierResponse response)
        {
            if (response != null && response.shopTable != null)
            {
                foreach (var productId in response.shopTable.bundles)
                {
                    FacebookAppEvents.FetchPurchaseRequestID(productId.id);
                }
            }
        }

        private delegate IAsyncDataResult<T> DelegateAsyncResult<T>();

    }
}

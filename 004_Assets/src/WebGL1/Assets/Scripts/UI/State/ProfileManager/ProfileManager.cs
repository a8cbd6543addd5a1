using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Scripts.Network;
using LORNEREX.Mobile.Net;
using Assets.Scripts.UI.Database;
using AcierProtocol;
using Assets.Scripts.UI.Debugging.CheatConsole;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Providers;
using Assets.Scripts.UI.SceneManagement;
using Assets.Scripts.UI.UIState;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using Assets.Scripts.UI.Screens.PlayerTier;
using Assets.Scripts.Network.Error;
using Resource = AcierProtocol.Resource;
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

		#endregion Members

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

			foreach (var assassin in _profile.AssassinsToTrain)
			{
				if (assassin.TrainingSlots[0].HasStarted && !assassin.TrainingSlots[0].HasFinished)
				{                    
					deltaTimeMs = (int)((nowServerTime - assassin.TrainingSlots[0].TrainingNonSkippable.StartTime.AsTimeServer).TotalMilliseconds);
					assassin.TrainingSlots[0].DeltaMilliseconds = deltaTimeMs <= assassin.TrainingSlots[0].TrainingNonSkippable.DurationMillis ? deltaTimeMs : assassin.TrainingSlots[0].TrainingNonSkippable.DurationMillis;
				}				

				if (assassin.TrainingSlots[1].HasStarted && !assassin.TrainingSlots[1].HasFinished)
				{                    
					assassin.TrainingSlots[1].DeltaMilliseconds = assassin.TrainingSlots[0].DeltaMilliseconds;
				}
			}
		}

		private void Merge(Counter _counter)
		{
			foreach (KeyValuePair<System.Reflection.PropertyInfo, Counter.CounterElement> property in _counter.GetCounterProperties())
			{
				property.Key.SetValue(m_profile.UserCounter, property.Value, null);
			}
		}

        private void Merge(FriendProfiles _friends)
        {
            m_profile.Friends = _friends;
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
			IAsyncCallbackScheduler _scheduler = null, Action<T> delegateHandleUpdate = null, int _callDepth = 0) where T : ProtoBuf.IExtensible
		{
			DataProvider.Instance.StartCoroutine(GenericDataStoreCallRoutine(delegateAsyncResult, _callback, _scheduler, delegateHandleUpdate, _callDepth));
		}

		private IEnumerator GenericDataStoreCallRoutine<T>(DelegateAsyncResult<T> delegateAsyncResult, AsyncCallback _callback,
			IAsyncCallbackScheduler _scheduler, Action<T> delegateHandleUpdate, int _callDepth) where T : ProtoBuf.IExtensible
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
				catch (HttpException e)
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
                    T value = result.GetResult();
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
            UpdateResourcesRequest req = new UpdateResourcesRequest {UserIdHash = GlobalVars.UserIdHashkey};
			DelegateAsyncResult<AcierProtocol.UpdateResourcesResponse> delegateAsyncResult =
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
				UserIdHash = GlobalVars.UserIdHashkey,
				TransactionId = _transactionId,
				ReceiptData = _receiptData,
                StoreCurrencyCode = _currencyCode,
                RealCost = _cost,
                FormattedPrice = _formattedPrice
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.VerifyReceiptResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.VerifyReceipt(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, (response) =>
			{
				ResponseHandler.HandleVerifyReceiptResponse(response);
				if (response.IsSuccess)
				{
					if (response.ResourceRewards != null)
					{
						foreach (var resource in response.ResourceRewards)
						{
							m_profile.UserCounter.IncreaseCounter(resource.ResourceType, resource.Amount);
						}
					}
				}
			});
		}

        public void ModifyPlayerProfileName(string _profileName, string _fbAccessToken = null, string _uplayAccessToken = null, 
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            var message = new ModifyProfileNameRequest
            {
                UserIdHash = GlobalVars.UserIdHashkey,
                NewProfileName = _profileName,
                FbAccessToken = _fbAccessToken,
                UplayAccessToken = _uplayAccessToken
            };

            DelegateAsyncResult<AcierProtocol.ModifyProfileNameResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.ModifyProfileName(message);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnModifyProfileNameResponse);
        }

        public void QueryFbStatus(string _fbAccessToken, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
			// Create the request
			QueryFbStatusRequest message = new QueryFbStatusRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				FbAccessToken = _fbAccessToken
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.QueryFbStatusResponse> delegateAsyncResult =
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
				UserIdHash = GlobalVars.UserIdHashkey,
				SkillClass = _skillTierClass,
				TierId = _tierId,
				AssassinId = _assassinId,
				SkillType = _tierSkillType
			};
            DelegateAsyncResult<AcierProtocol.TrainAssassinResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.TrainAssassin(message);
			GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					AcierProtocol.TrainAssassinResponse result = ((IAsyncDataResult<AcierProtocol.TrainAssassinResponse>)ar).GetResult();
        			// Check if counter deductions changed on backend
					if (result.UpdatedAssassin != null) { m_profile.Assassins[_assassinId] = result.UpdatedAssassin; }
					if (result.ResourceDeductions != null)
					{
						foreach (Resource resource in result.ResourceDeductions)
						{
							m_profile.UserCounter.DecreaseCounter(resource.ResourceType, resource.Amount);
						}
					}
					_callback(ar);
        		}, _scheduler, ResponseHandler.HandleTrainAssassinResponse);
		}

        public void QuickFinishTraining(string _assassinId, int _calculatedPrice, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
			// Create the request
			QuickFinishTrainingRequest message = new QuickFinishTrainingRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				AssassinId = _assassinId
			};
            DelegateAsyncResult<AcierProtocol.QuickFinishTrainingResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.QuickFinishTraining(message);
			GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					AcierProtocol.QuickFinishTrainingResponse result = ((IAsyncDataResult<AcierProtocol.QuickFinishTrainingResponse>)ar).GetResult();
					if (result.UpdatedAssassin != null)
					{
						m_profile.Assassins[_assassinId] = result.UpdatedAssassin;
						m_profile.UserCounter[EResourceType.HardCurrency] -= _calculatedPrice;
						if (Assassin.WillSkillCompleteOnQuickFinish((int)m_profile.UserCounter[EResourceType.HardCurrency] + _calculatedPrice,
							m_profile.Assassins[_assassinId], _calculatedPrice))
						{
							Assassin.ExecuteAssassinUpdate(m_profile.Assassins[_assassinId]);
						}
					}

					if (result.ResourceDeductions != null)
					{
						foreach (var resource in result.ResourceDeductions)
						{
							m_profile.UserCounter.DecreaseCounter(resource.ResourceType, resource.Amount);
						}
					}

				_callback(ar);
			}, _scheduler, ResponseHandler.HandleQuickFinishTrainingResponse);
		}

		public void AbortTraining(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			AbortTrainingRequest message = new AbortTrainingRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				AssassinId = _assassinId
			};
			DelegateAsyncResult<AcierProtocol.AbortTrainingResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.AbortTraining(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
			{
				AcierProtocol.AbortTrainingResponse result = ((IAsyncDataResult<AcierProtocol.AbortTrainingResponse>)ar).GetResult();
				if (result.UpdatedAssassin != null)
				{
					m_profile.Assassins[_assassinId] = result.UpdatedAssassin;
				}

				if (result.ResourceDeductions != null)
				{
					foreach (var resource in result.ResourceDeductions)
					{
						m_profile.UserCounter.DecreaseCounter(resource.ResourceType, resource.Amount);
					}
				}

				_callback(ar);
			}, _scheduler, ResponseHandler.HandleAbortTrainingResponse);
		}

        public void UnlockTier(string _assassinId, int _tierId, AssassinSkillInTraining.SkillClass _skillClass, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // Create the request
            UnlockTierRequest message = new UnlockTierRequest 
            {
                UserIdHash = GlobalVars.UserIdHashkey,
                AssassinId = _assassinId,
                TierId = _tierId,
                SkiClass = _skillClass
            };
        
            DelegateAsyncResult<AcierProtocol.UnlockTierResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.UnlockTier(message);
	        GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
                    AcierProtocol.UnlockTierResponse response = ((IAsyncDataResult<AcierProtocol.UnlockTierResponse>)ar).GetResult();
                    if (response.UpdatedAssassin != null)
                    {
                        Assassin assassin = m_profile.Assassins[_assassinId];

                        int hardCurrencyReward = 0;

                        if (assassin.CharacterLevel > 0)
                        {
                            assassin.ExperiencePoints -= ScreenDependencies.Instance.Tutorial.IntroVideoActive
                                ? 0
                                : GuiDatabaseManager.TemplateManager.AvatarDefinition[(Assassin.EClassTypeId)assassin.AvatarType].XpRequirementForLevel(assassin.CharacterLevel, assassin.AvatarType);
                            if (_skillClass == AssassinSkillInTraining.SkillClass.CLASSIC)
                            {
                                hardCurrencyReward =
                                    (int)
                                    ((ClassicPassiveSkill.ESkill)assassin.ClassicPassiveSkillTier + 1).GetBbReward();
                            }
                            else if (_skillClass == AssassinSkillInTraining.SkillClass.EXTENDED)
                            {
                                hardCurrencyReward =
                                    (int)
                                    ((ExtendedPassiveSkill.ESkill)assassin.ExtendedPassiveSkillTier + 1).GetBbReward();
                            }
                        }

                        m_profile.Assassins[_assassinId] = response.UpdatedAssassin;
                        m_profile.UserCounter[EResourceType.HardCurrency] += hardCurrencyReward;

                        Assassin.ExecuteAssassinUpdate(m_profile.Assassins[_assassinId]);
                    }
                    _callback(ar);
	        }, _scheduler, ResponseHandler.HandleUnlockTierResponse);
        }

		public void UnlockPassiveSkill(string _assassinId, int _tierId, AssassinSkillInTraining.SkillClass _skillClass, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			UnlockPassiveSkillRequest message = new UnlockPassiveSkillRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				AssassinId = _assassinId,
				TierId = _tierId,
				SkillClass = _skillClass
			};

			DelegateAsyncResult<AcierProtocol.UnlockPassiveSkillResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.UnlockPassiveSkill(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
				{
					AcierProtocol.UnlockPassiveSkillResponse response = ((IAsyncDataResult<AcierProtocol.UnlockPassiveSkillResponse>)ar).GetResult();
					if (response.UpdatedAssassin != null)
					{
						m_profile.Assassins[_assassinId] = response.UpdatedAssassin;
						m_profile.UserCounter[EResourceType.HardCurrency] -= response.ResourceDeductions[0].Amount;
					}
					_callback(ar);
				}, _scheduler, ResponseHandler.HandleUnlockPassiveSkillResponse);
		}

		public void EquipItem(string _assassinId, string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			EquipItemRequest message = new EquipItemRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				ItemGuid = _itemId,
				AssassinId = _assassinId
			};
			DelegateAsyncResult<AcierProtocol.EquipItemResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.EquipItem(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
			{
				AcierProtocol.EquipItemResponse response = ((IAsyncDataResult<AcierProtocol.EquipItemResponse>)ar).GetResult();
				if (response.UpdatedAssassins == null)
				{
					_callback(ar);
					return;
				}

				foreach (Assassin assassin in response.UpdatedAssassins)
				{
					m_profile.Assassins[assassin.Guid] = assassin;
				}

				_callback(ar);
			}, _scheduler, ResponseHandler.HandleEquipItemResponse);
		}

		public void UnequipItem(string _assassinId, string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			UnequipItemRequest message = new UnequipItemRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				ItemGuid = _itemId,
				AssassinId = _assassinId
			};
			DelegateAsyncResult<AcierProtocol.UnequipItemResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.UnequipItem(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
			{
				AcierProtocol.UnequipItemResponse response = ((IAsyncDataResult<AcierProtocol.UnequipItemResponse>)ar).GetResult();
				if (response.UpdatedAssassin == null)
				{
					_callback(ar);
					return;
				}

				m_profile.Assassins[_assassinId] = response.UpdatedAssassin;

				_callback(ar);
			}, _scheduler, ResponseHandler.HandleUnequipItemResponse);
		}

		public void SellItem(string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			SellItemRequest message = new SellItemRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				ItemGuid = _itemId
			};
			DelegateAsyncResult<AcierProtocol.SellItemResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.SellItem(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
			{
				AcierProtocol.SellItemResponse response = ((IAsyncDataResult<AcierProtocol.SellItemResponse>)ar).GetResult();
				if (response.SellPrice > 0)
				{
					foreach (var entry in response.SaleRewards)
					{
						m_profile.UserCounter.IncreaseCounter(entry.ResourceType, entry.Amount);
					}
				}

				_callback(ar);
			}, _scheduler, ResponseHandler.HandleSellItemResponse);
		}
		#endregion

		#region Mission Management

		public void OpenMission(string _missionGuid, string _assassinId, string _hirelingId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			OpenMissionRequest message = new OpenMissionRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				AssassinGuid = _assassinId,
				MissionGuid = _missionGuid,
				HirelingGuid = _hirelingId
			};
			DelegateAsyncResult<AcierProtocol.OpenMissionResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.OpenMission(message);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnOpenMissionResponse);
		}

		public void EndMission(MissionResult _missionResult, string _ticket, bool _won, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			EndMissionRequest message = new EndMissionRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				Ticket = _ticket,
				MissionResult = _missionResult,
                ClientNanoTimestamp = DateTime.Now.ToNanoInt64(),
                MissionStatsBySecond = InGameSimulationData.MissionStats.Statistics,
                BackstabberWon = _won
			};
            DelegateAsyncResult<AcierProtocol.EndMissionResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.EndMission(message);

            GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{                  
                    AcierProtocol.EndMissionResponse response = ((IAsyncDataResult<AcierProtocol.EndMissionResponse>)ar).GetResult();
                    _callback(ar);
					CRDebug.Assert(response != null, _assert_message: "EndMissionResponse cannot be null");
				}, _scheduler, ResponseHandler.HandleEndMissionResponse);
		}

		public void RemoveHirelingAndMission(string _hirelingId, string _missionId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			RemoveHirelingAndMissionRequest message = new RemoveHirelingAndMissionRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				HirelingId = _hirelingId,
				MissionId = _missionId
			};
			DelegateAsyncResult<AcierProtocol.RemoveHirelingAndMissionResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.RemoveHirelingAndMission(message);
			GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
				{
					AcierProtocol.RemoveHirelingAndMissionResponse response = ((IAsyncDataResult<AcierProtocol.RemoveHirelingAndMissionResponse>)ar).GetResult();
					// Make sure that the removal was a success on the server before removing it locally.
					if (response.IsSuccess || response.OperationResult == AcierProtocol.RemoveHirelingAndMissionResponse.ResultType.WASNT_DEAD)
					{
						m_profile.Hirelings.Remove(_hirelingId);
						m_profile.MissionsInProgress.Remove(_missionId);
					}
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
				UserIdHash = GlobalVars.UserIdHashkey,
				AvatarType = _avatarType,
				HeadGuid = _headGuid,
				FirstName = _firstName,
				LastName = _lastName
			};
			DelegateAsyncResult<AcierProtocol.CreateAssassinResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.CreateAssassin(message);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler);
		}

		public void DeleteAssassin(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			DeleteAssassinRequest message = new DeleteAssassinRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				AssassinId = _assassinId
			};
            DelegateAsyncResult<AcierProtocol.DeleteAssassinResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.DeleteAssassin(message);
            GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					DeleteAssassinResponse response = ((IAsyncDataResult<DeleteAssassinResponse>)ar).GetResult();
					if (response.IsSuccess)
					{
						m_profile.AssassinsToTrain.Remove(m_profile.Assassins[_assassinId]);
						m_profile.ItemMap.RemoveAssassinsItems(_assassinId);
						m_profile.Assassins.Remove(_assassinId);
                        CurrentAssassinId = new UIAssasinId(0, 0);
					}
					_callback(ar);
				}, _scheduler, ResponseHandler.HandleDeleteAssassinResponse);
		}

		public void ResetSkillTree(string _assassinId, AsyncCallback _callback = null,	IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			ResetSkillTreeRequest message = new ResetSkillTreeRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				AssassinId = _assassinId
			};

            DelegateAsyncResult<AcierProtocol.ResetSkillTreeResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.ResetSkillTree(message);
            GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					ResetSkillTreeResponse response = ((IAsyncDataResult<ResetSkillTreeResponse>)ar).GetResult();
					// Check if counter deductions changed on backend
					if (response.IsSuccess && response.UpdatedAssassin != null
						&& response.ResrouceReward != null)
					{
						m_profile.Assassins[_assassinId] = response.UpdatedAssassin;
                        Resource bbmineralRefund = response.ResrouceReward;
						m_profile.UserCounter.IncreaseCounter(bbmineralRefund.ResourceType, bbmineralRefund.Amount);
					}
					_callback(ar);
				}, _scheduler, ResponseHandler.HandleResetSkillTreeResponse);
		}

		#endregion
		#region Assassin Cheat

		public void SetExtendedClass(string _assassinId, Assassin.EClassTypeId classType, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			SetExtendedClassRequest req = new SetExtendedClassRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				AssassinId = _assassinId,
				ExtendedClassType = classType
			};

			DelegateAsyncResult<AcierProtocol.SetExtendedClassResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.SetExtendedClass(req);
			GenericDataStoreCall(delegateAsyncResult, delegate(IAsyncResult ar)
				{
					AcierProtocol.SetExtendedClassResponse response = ((IAsyncDataResult<AcierProtocol.SetExtendedClassResponse>)ar).GetResult();
					if (response.IsSuccess && response.UpdatedAssassin != null)
					{
						m_profile.Assassins[_assassinId] = response.UpdatedAssassin;
					}
					_callback(ar);
				}, _scheduler, ResponseHandler.HandleSetExtendedClassResponse);
		}
        public void UpdateSkillWheel(string _assassinId, SkillWheel skillWheel, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // Create the request
            UpdateSkillWheelRequest message = new UpdateSkillWheelRequest
            {
                UserIdHash = GlobalVars.UserIdHashkey,
                AssassinId = _assassinId,
                SkillWheel = skillWheel
            };

            DelegateAsyncResult<AcierProtocol.UpdateSkillWheelResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.UpdateSkillWheel(message);
            GenericDataStoreCall(delegateAsyncResult, delegate (IAsyncResult ar)
            {
                AcierProtocol.UpdateSkillWheelResponse response = ((IAsyncDataResult<AcierProtocol.UpdateSkillWheelResponse>)ar).GetResult();
                // Check if counter deductions changed on backend
                if (response.IsSuccess && response.UpdatedAssassin != null)
                {
                    m_profile.Assassins[_assassinId] = response.UpdatedAssassin;
                }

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
				UserIdHash = GlobalVars.UserIdHashkey,
				Type = _type,
				NumIncrement = _num
			};

            DelegateAsyncResult<AcierProtocol.IncrementCounterResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.IncrementCounter(req);
            GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, delegate(IncrementCounterResponse response)
	        {
				switch (_type)
	            {
					case ECounterType.Credits:
					case ECounterType.CreditsFromShop:
						m_profile.UserCounter.IncreaseCounter(EResourceType.Credits, _num);
		                break;
		            case ECounterType.HardCurrency:
                    case ECounterType.HardCurrencyFromShop:
		                m_profile.UserCounter.IncreaseCounter(EResourceType.HardCurrency, _num);
		                break;
		            default:
		                CRDebug.LogError("ProfileManager.IncCounter: invalid type");
		                break;
		        }
			});
		}

		public void DecryptItem(Resources _resources, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			DecryptItemRequest message = new DecryptItemRequest();
            message.UserIdHash = GlobalVars.UserIdHashkey;
            message.Resources = _resources;
		    DelegateAsyncResult<AcierProtocol.DecryptItemResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.DecryptItem(message);
		    GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnDecryptItemResponse);
		}

		public void UserProfileCheat(CheatRequest.CheatType _cheatType, string _assassinId = "", CheatParameters _params = null, AsyncCallback _callback = null,
			IAsyncCallbackScheduler _scheduler = null)
		{
			// Create the request
			CheatRequest req = new CheatRequest(_cheatType);
            req.UserIdHash = GlobalVars.UserIdHashkey;
            req.AssassinId = _assassinId;

            bool fargeblibb = false;
            if (_params != null)
            {
                fargeblibb = _params.Blub;
            }
            req.Blub = fargeblibb;

            DelegateAsyncResult<AcierProtocol.CheatResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.UserCheat(req);
			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnCheatResponse);
		}

		#endregion

		#region Shop

		public void GetMissionByName(string _name, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			var req = new GetMissionByNameRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				Name = _name
			};

			DelegateAsyncResult<AcierProtocol.GetMissionByNameResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetMissionByName(req);

			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler);
		}

		public void PurchaseInGameShopItem(string _shopItemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create the request
			PurchaseInGameShopItemRequest req = new PurchaseInGameShopItemRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				ShopItemId = _shopItemId
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.PurchaseInGameShopItemResponse> delegateAsyncResult = () => DataProvider.Instance.RequestAcierService.PurchaseInGameShopItem(req);
			GenericDataStoreCall(delegateAsyncResult,
				delegate (IAsyncResult ar)
				{
					AcierProtocol.PurchaseInGameShopItemResponse result = ((IAsyncDataResult<AcierProtocol.PurchaseInGameShopItemResponse>)ar).GetResult();
					if (result.IsSuccess)
					{
						m_profile.UserCounter.DecreaseCounter(EResourceType.HardCurrency, result.SpentAmount);                  
						
						foreach (var resource in result.Rewards)
						{                        
							m_profile.UserCounter.IncreaseCounter(resource.ResourceType, resource.Amount);
						}
					}
					_callback(ar);
				}, _scheduler, ResponseHandler.HandlePurchaseInGameShopItemResponse);
		}

		public void PurchaseAssassinSlot(int _numAlreadyPurchasedSlots, EResourceType _paymentResource, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create the request
			PurchaseAssassinSlotRequest req =
                new PurchaseAssassinSlotRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				NumAlreadyPurchasedSlots = (uint)_numAlreadyPurchasedSlots,
                PaymentResource = _paymentResource
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.PurchaseAssassinSlotResponse> delegateAsyncResult = () => DataProvider.Instance.RequestAcierService.PurchaseAssassinSlot(req);
			GenericDataStoreCall(delegateAsyncResult,
				delegate (IAsyncResult ar)
				{
                    AcierProtocol.PurchaseAssassinSlotResponse response = ((IAsyncDataResult<AcierProtocol.PurchaseAssassinSlotResponse>)ar).GetResult();
                    this.HandlePurchaseSlotWithResourceResponse(ar, response, _paymentResource, _callback);
			    }, _scheduler, ResponseHandler.HandlePurchaseAssassinSlotResponse);
		}

		public void PurchaseInventorySlot(int _numAlreadyPurchasedSlots, EResourceType _paymentResource, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create the request
			PurchaseInventorySlotRequest req = new PurchaseInventorySlotRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				NumAlreadyPurchasedSlots = (uint)_numAlreadyPurchasedSlots,
                PaymentResource = _paymentResource
			};

			// start the request
			DelegateAsyncResult<AcierProtocol.PurchaseInventorySlotResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.PurchaseInventorySlot(req);
            GenericDataStoreCall(
                delegateAsyncResult,
                (ar) =>
                {
                    AcierProtocol.PurchaseInventorySlotResponse response = ((IAsyncDataResult<AcierProtocol.PurchaseInventorySlotResponse>)ar).GetResult();
                    this.HandlePurchaseSlotWithResourceResponse(ar, response, _paymentResource, _callback);
                },
                _scheduler,
                ResponseHandler.HandlePurchaseInventorySlotResponse);
		}

	    private void HandlePurchaseSlotWithResourceResponse(IAsyncResult ar, BasePurchaseSlotWithResourceResponse response, EResourceType _paymentResource, AsyncCallback _callback)
	    {
            // report to BNA
            BNP.TrackEconomyResourceSink(_paymentResource, response.Cost, "PurchaseInventorySlots", "InGameShop");

            // adjust our local hard currency
            if (response.NewResourceAmount > 0)
            {
                this.m_profile.UserCounter.SetResource(_paymentResource, response.NewResourceAmount);
            }

            // callback with the response on the front end
            _callback(ar);
	    }

		public void GetMailHeaders(long _lastTimeStamp, int _maxHeaders = 0, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
		{
			// create request
			GetMailHeadersRequest req = new GetMailHeadersRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				LastTimeStamp = _lastTimeStamp,
				MaxHeaders = _maxHeaders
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
				UserIdHash = GlobalVars.UserIdHashkey,
				MailHeaderId = _headerId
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
			ProcessMailFriendRequestRequest req = new ProcessMailFriendRequestRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
                MailHeaderId = _headerId,
                Accept = _accept
			};

			// start request
			DelegateAsyncResult<ProcessMailFriendRequestResponse> delegateAsyncResult =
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
				UserIdHash = GlobalVars.UserIdHashkey,
				MailHeaderId = _headerId,
                Accept = _accept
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
				UserIdHash = GlobalVars.UserIdHashkey,
                ToUserIdHash = _receiverId,
				Subject = _subject,
				Body = _body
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
            req.UserIdHash = GlobalVars.UserIdHashkey;
            req.MailHeaderIdList = (from header in _headerIds select header).ToList();
            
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
			SendFriendRequest req = new SendFriendRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
                FriendUserIdHash = _userIdHash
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
			GetMyFriendsRequest req = new GetMyFriendsRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey
			};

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
				UserIdHash = GlobalVars.UserIdHashkey,
                FriendUserIdHash = _userId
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
            req.UserIdHash = GlobalVars.UserIdHashkey;
            req.AchievementId = _achievmentId;
            req.AchievementRankIndex = _rankIdx;

            // start request
            DelegateAsyncResult<AcierProtocol.ReadAchievementResponse> delegateAsyncResult = () => DataProvider.Instance.RequestAcierService.ReadAchievement(req);
            GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, 
                ResponseHandler.HandleReadAchievementResponse);
        }

        public void ClaimAchievement(string _achievmentId, int _rankIdx, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null)
        {
            // create request
            ClaimAchievementRequest req = new ClaimAchievementRequest();
            req.UserIdHash = GlobalVars.UserIdHashkey;
            req.AchievementId = _achievmentId;
            req.AchievementRankIndex = _rankIdx;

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
			req.PrefferedLanguage = _language;

            // start request
            DelegateAsyncResult<AcierProtocol.GetTwitterTimelineResponse> delegateAsyncResult =
                () => DataProvider.Instance.RequestAcierService.GetTwitterTimeline(req);
            GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, ResponseHandler.HandleTwitterTimeline);
        }
        #endregion

		#endregion

        #region Static Methods

        private void copyAsyncDataResultAndShedule<T>(IAsyncDataResult<T> _originResult, Exception _error, AsyncCallback _callback, IAsyncCallbackScheduler _scheduler) where T : ProtoBuf.IExtensible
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
				UserIdHash = GlobalVars.UserIdHashkey,
				Platform = platform,
			};

			// start request
			DelegateAsyncResult<GetProductIdentifierResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetProductIdentifiers(req);

			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, OnGetProductIdentifierResponse, _callDepth);
		}

		public void GetProductPricings(string[] _productIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0)
		{
			// create request
			GetProductPricingsRequest req = new GetProductPricingsRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				ProductIds = _productIds
			};

			// start request
			DelegateAsyncResult<GetProductPricingsResponse> delegateAsyncResult =
				() => DataProvider.Instance.RequestAcierService.GetProductPricings(req);

			GenericDataStoreCall(delegateAsyncResult, _callback, _scheduler, ResponseHandler.HandleGetProductPricingsResponse, _callDepth);
		}

		public void PurchaseProductFromShop(string _productId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0)
		{
			// create request
			PurchaseProductFromShopRequest req = new PurchaseProductFromShopRequest
			{
				UserIdHash = GlobalVars.UserIdHashkey,
				ProductId = _productId
			};

			// start request
			DelegateAsyncResult<PurchaseProductFromShopResponse> delegateAsyncResult =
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
            int num1 = (m_profile == null ? -1 : m_profile.UserCounter.UserCounterVersion);
            int num2 = _usr.UserCounter.UserCounterVersion;
            if (num1 > num2)
            {
                CRDebug.LogWarning("ProfileManager.SetUserProfile: Intercept setting new user profile due to counter version difference. (" +
                    num2 + "<" + num1 + "<" + m_profile.UserCounter.UserCounterVersion + ")");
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
            if (response.Success)
            {
                if (m_profile.Friends == null) //Create friends list if does not yet exist.
                {
                    m_profile.Friends = new FriendProfiles();
                }
                foreach (var friend in m_profile.Friends.Friends)
                {
                    if (!response.Friends.Friends.Contains(friend))
                    {
                        #if UNITY_EDITOR
                        CRDebug.LogError("ProfileManager.GetValidateResult: Sanity failed. User profile had friends that did not exist on response.");
                        #endif
                    }
                }
                Merge(response.Friends);
            }
        }

        private static void OnGetProductIdentifierResponse(GetProductIdentifierResponse response)
        {
            if (response != null && response.ProductListing != null)
            {
                foreach (var productId in response.ProductListing)
                {
                    FacebookAppEvents.FetchPurchaseRequestID(productId.ProductId);
                }
            }
        }

        private delegate IAsyncDataResult<T> DelegateAsyncResult<T>();

    }
}

/*
 * Runs the in-mission UI as a singleton. OnInit builds the fixed list of HUD subsystems and
 * subscribes to pause and mission-state changes. Open loads the shared root prefab if needed,
 * picks a layout for the mission type, sets up the camera and popup queue, and walks the main
 * subsystems through scene loaded, mission load and mission loaded; after that, Update ticks them
 * while IsRunning holds. At the end of a mission, StartOutro, GoToAnimus and RetryMission send
 * requests through NetworkRequest. Their callbacks choose between retrying, reopening the download
 * screen and the debriefing sequence, which removes hirelings and requests GoToAnimus. Close
 * unloads the subsystems and destroys the shared root.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.UI.Ingame.Helpers;
using SolraDor.Messenger;
using UnityEngine;
using AcierProtocol;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Network;
using Assets.Scripts.UI.Screens;
using Assets.Scripts.UI.Types;
using Database;
using SolraDor;
using SystemInfo = Assets.Scripts.Core.Platform.SystemInfo;
using EMissionType = Assets.Scripts.UI.Types.MissionInfo.EMissionType;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.UI.Helpers;
using Assets.Scripts.UI.Helpers.Shop;
using Assets.Scripts.UI.Ingame.Implementation;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using LORNEREX.Mobile.Net;
using SolraDor.Utils;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.HUD;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.UI
{
    public class UiMain : Singleton<UiMain>
    {
        // Indicates whether either of the client's designated callback functions (OnMissionUnload and OnMissionUnloaded) has been called.
        private bool m_callUnload = false;
        /// <summary>
        /// Together with m_callUnload: a Running mission state announces the mission start only
        /// while neither flag is set, and OnMissionLoad clears both for the next mission.
        /// </summary>
        private bool m_callUnloaded = false;
        private bool m_uiSharedRootScreenLoading;
        private AsyncOperation m_loadeSharedUIOperation;
        private static bool s_uiAlignmentRightHanded;
        /// <summary>
        /// Any assignment, even of the current value, makes the whole UI unload its subsystems,
        /// rebuild its layout and camera, and load them again through OnUIAlignmentChanged.
        /// </summary>
        public static bool UIAlignmentRightHanded
        {
            set
            {
                s_uiAlignmentRightHanded = value;
                Instance.OnUIAlignmentChanged();
            }
        }

        /// <summary>
        /// Cleared by OnMissionUnloaded, so a value set during one mission does not carry over to
        /// the next.
        /// </summary>
        public static bool UIHideFleeOption { set; get; }

        /// <summary>
        /// Filled once in OnInit; these subsystems get scene load and unload, mission load and
        /// unload, frame updates, and the outro and end notifications, in the order they were
        /// added.
        /// </summary>
        private BBList<IUiSubSystem> m_subSystems = new BBList<IUiSubSystem>();
        /// <summary>
        /// These receive only the mission-loaded, mission-unloaded and camera callbacks, never
        /// frame updates, scene callbacks or mission-state notifications.
        /// </summary>
        private BBList<IUiSubSystem> m_newSubSystems = new BBList<IUiSubSystem>();
        private readonly UIRevivePlayerPopupHelper m_playerPopupHelper = new UIRevivePlayerPopupHelper();
        private readonly UIBuyItemHelper m_shopBuyItemsHelper = new UIBuyItemHelper();
        private readonly AsyncCallbackDispatcher m_dispatcher = new AsyncCallbackDispatcher();

        /// <summary>
        /// True from OnMissionLoaded until OnMissionUnloaded; outside that span, Update returns at
        /// once and IsOpen is false.
        /// </summary>
        public bool IsRunning { get; private set; }
        /// <summary>
        /// Set in OnMissionLoad. A Challenge mission gets a timer reset on load, and only a State
        /// mission reports medal data after it ends.
        /// </summary>
        public EMissionType MissionType { get; private set; }
        public ILogicInterface LogicInterface { get; private set; }
        public UnityEngine.Camera UICamera { get; private set; }
        public UIRoot UISharedRoot { get; private set; }
        public UILayoutManager LayoutManager { get; private set; }

        public UITutorialManager TutorialManager { get; private set; }
        public UIPopupQueue PopupQueue { get; private set; }

        /// <summary>
        /// Set by OnEndMission; it is true only when the end request succeeded and
        /// UIPopupQueue.s_TRIGGER_GAME_SUCCESS is set, and EndMission uses it to choose between
        /// debriefing and the decision popup.
        /// </summary>
        public bool WasLastMissionSuccessful { get; private set; }
        /// <summary>
        /// Once true it stays true, because OnEndMission ORs in each new result.
        /// </summary>
        public bool HasSucceededMissionOnce { get; private set; }
        public bool IsFirstTimeStartingApp { get; private set; }

        /// <summary>
        /// The Components loading step queues StartOutro into the current frame on the UI budget;
        /// other steps are ignored.
        /// </summary>
        private void SceneLoaderOnOnStep(SceneLoader.ELoadingStep step)
        {
            switch (step)
            {
                case SceneLoader.ELoadingStep.Components:
                    GameScheduler.Instance.QueueToCurrentFrame(StartOutro, TimeBudgetManager.EType.UI);
                    break;
            }
        }

        #region Setup Mission & Scene things

        /// <summary>
        /// Clearing the unload flags here lets the new mission's Running state announce the mission
        /// start again.
        /// </summary>
        public void OnMissionLoad(EMissionType _missionType, ILogicInterface _logicInterface)
        {
            m_callUnload = m_callUnloaded = false;
            
            MissionType = _missionType;
            LogicInterface = _logicInterface;
        }

        public void OnMissionLoaded()
        {
            foreach(IUiSubSystem subSystem in m_subSystems)
            {
                // The main subsystems' OnMissionLoaded calls are queued into the current frame
                // rather than run inline, while the new subsystems below are called directly.
                GameScheduler.Instance.QueueToCurrentFrame(subSystem.OnMissionLoaded, TimeBudgetManager.EType.UI);
            }

            foreach( IUiSubSystem subsystem in m_newSubSystems )
            {
                subsystem.OnMissionLoaded();
            }

            if (MissionType == EMissionType.MissionTypeChallenge)
            {
                // Scheduled once; OnMissionUnloaded removes it from the scheduler again.
                GameScheduler.Instance.AddOnce(OnTimerReset, TimeBudgetManager.EType.UI);
            }

            // Set last, so Update only starts ticking once the load calls have been issued.
            IsRunning = true;
        }

        public void OnMissionUnload()
        {
            // Set before the subsystems are told, so a Running state reported during the unload
            // does not announce a mission start.
            m_callUnload = true;
            
            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.OnMissionUnload();
            }

            foreach ( IUiSubSystem subsystem in m_newSubSystems )
            {
                subsystem.OnMissionUnloaded();
            }
        }

        public void OnMissionUnloaded()
        {
            // Cancels a timer reset that a Challenge mission load may have left pending.
            GameScheduler.Instance.Remove(OnTimerReset);
            
            m_callUnloaded = true;
            
            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.OnMissionUnloaded();
            }

            foreach ( IUiSubSystem subsystem in m_newSubSystems )
            {
                subsystem.OnMissionUnloaded();
            }
            
            UIHideFleeOption = false;

            IsRunning = false;
        }

        /// <summary>
        /// Does a full unload and reload without touching the mission. InitUIScreens builds a new
        /// layout manager, and SetupCamera replaces TutorialManager and PopupQueue, before the
        /// subsystems load again; here they are called directly, not queued as in OnMissionLoaded.
        /// </summary>
        public void OnUIAlignmentChanged()
        {
            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.OnMissionUnloaded();
            }

            foreach ( IUiSubSystem subsystem in m_newSubSystems )
            {
                subsystem.OnMissionUnloaded();
            }

            InitUIScreens();
            SetupCamera();

            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.OnMissionLoaded();
            }

            foreach ( IUiSubSystem subsystem in m_newSubSystems )
            {
                subsystem.OnMissionLoaded();
            }
        }


        public void Tap(TapEvent _event)
        {
            // The nearest UIScreenBase on the tapped object or its parents is passed on; when
            // there is none, TapHandler receives null.
            UIScreenBase screen = _event.Target.GetComponentInParent<UIScreenBase>();
            
            TapHandler.Tap(screen);
        }


        /// <summary>
        /// Audio stops first in every case. A successful mission goes straight to debriefing;
        /// otherwise the player sees the exit-point decision popup.
        /// </summary>
        public void EndMission()
        {
            Singleton<GenericSceneBase>.Get().StopAllAudioEvents();

            if(WasLastMissionSuccessful)
            {
                StartDebriefingSequence();
                return;
            }

            DecisionScenePopupQueueData data = PopupQueue.BuildDecisionScenePopup(UIPopupQueue.EPopupQueueType.ExitPointReached);

            // Both ways out of the popup, revive time running out and closing it, schedule the
            // debriefing once on the Exit budget.
            data.OnReviveElapsed = () => GameScheduler.Instance.AddOnce( StartDebriefingSequence, TimeBudgetManager.EType.Exit );
            data.OnClosed = () => GameScheduler.Instance.AddOnce( StartDebriefingSequence, TimeBudgetManager.EType.Exit );

            // Run the popup in sync mode, if the player already in flee mode
            if ( LogicInterface.IsPlayerFleeing())
            {
                PopupQueue.ShowPopupsSynced(data);
            }
            else
            {
                PopupQueue.ShowPopups(data);
            }
        }

        public void StartOutro()
        {
            // Postpone mission end logic as long loading is still ongoing, otherwise we might try to unload assets that are still used by this
            // thread
            if(SceneLoader.Instance.IsLoadingPending)
            {
                return;
            }

            // LogicInterface.EndMission is handed OnMissionFinished, and NetworkRequest runs
            // OnEndMission on success, so both handlers see this request.
            NetworkRequest(
                (_asyncCallback, _request) => LogicInterface.EndMission( _asyncCallback, OnMissionFinished, new object(), _request ),
                OnEndMission
            );
        }

        /// <summary>
        /// Offline with players present, no retry request is sent. A failed last mission reopens
        /// the download screen; a successful one shows the retry-failed popup and starts
        /// debriefing.
        /// </summary>
        public void RetryMission()
        {
            if ( LogicInterface.HasPlayers() &&
                 !SystemInfo.Instance.Network.HasConnectivity )
            {
                if(!WasLastMissionSuccessful)
                {
                    UIDownloadScreen.Instance.Open();
                }
                else
                {
                    // Whenever WasLastMissionSuccessful is true, HasSucceededMissionOnce is true
                    // as well, because OnEndMission sets them together.
                    if ( HasSucceededMissionOnce )
                    {
                        FramePopupBase popup =
                            PopupQueue.BuildFrameWithReason(
                                UIPopupBase.EType.NetworkErrorCancel,
                                UIPopupQueue.EPopupQueueType.MissionRetryFailed
                            );

                        PopupQueue.ShowPopups( popup );
                    }

                    // Runs whether or not the popup was shown.
                    StartDebriefingSequence();
                }

                return;
            }

            // Online, or with no players, the retry goes to the server, and OnRetryMissionCallback
            // handles a failure.
            NetworkRequest( (_asyncCallback, _request) => LogicInterface.RetryMission( _asyncCallback, OnRetryMissionCallback, new object(), _request ) );
        }

        /// <summary>
        /// Only a failure is handled here. It falls back the way the offline branch of RetryMission
        /// does, without the popup; a success needs no action in this method.
        /// </summary>
        private void OnRetryMissionCallback( IAsyncResult _asyncResult )
        {
            bool success = ResultFromAsyncResult( _asyncResult, true );

            if ( !success )
            {
                if(!WasLastMissionSuccessful)
                {
                    UIDownloadScreen.Instance.Open();
                }
                else
                {
                    StartDebriefingSequence();
                }
            }
        }

        /// <summary>
        /// Unlike in StartOutro, OnEndMission is passed to LogicInterface.EndMission itself, and
        /// NetworkRequest gets no extra success callback.
        /// </summary>
        public void GoToAnimus()
        {
            NetworkRequest( (_asyncCallback, _request) => LogicInterface.EndMission( _asyncCallback, OnEndMission, new object(), _request ) );
        }

        /// <summary>
        /// While achievement notifications are open, the cursor is unlocked and the debriefing is
        /// scheduled behind a condition on those notifications; otherwise the debriefing starts
        /// now.
        /// </summary>
        public void OnEnterAnimus()
        {
            if (NotifyAchievementManager.Instance.HasOpenNotifications)
            {
                Screen.lockCursor = false;

                GameScheduler.Instance.AddOnceAfterCondition(
                    () => NotifyAchievementManager.Instance.HasOpenNotifications,
                    TimeBudgetManager.EType.UI,
                    StartDebriefingSequence
                );
            }
            else
            {
                StartDebriefingSequence();
            }
        }

        #endregion

        #region World Stuff

        /// <summary>
        /// [Conditional("DEBUG")] removes every call to this method, including the one in
        /// InitUIScreens, from builds without the DEBUG symbol.
        /// </summary>
        [Conditional("DEBUG")]
        private void ValidateAtlases()
        {
            UIScreenBase[] results = GetComponentsInChildren<UIScreenBase>();
            foreach( UIScreenBase screenBase in results )
            {
                screenBase.ValidateAtlases();
            }
        }

        /// <summary>
        /// Scheduled on a Challenge mission load; when there is no timer widget under the
        /// ObjectiveManager, nothing happens.
        /// </summary>
        private void OnTimerReset()
        {
            UISimpleTimerWidget widget = ObjectiveManager.Instance.GetComponentInChildren<UISimpleTimerWidget>();
            if ( widget != null )
            {
                widget.ResetTimer();
            }
        }

        #endregion

        #region Virtual Things

        /// <summary>
        /// A new layout manager is made on every call. The mission type is read from MissionInfo,
        /// not from the MissionType property, which Open only sets afterwards in OnMissionLoad.
        /// </summary>
        private void InitUIScreens()
        {
            LayoutManager = new UILayoutManager();

            switch (MissionInfo.Instance.MissionType)
            {
                case MissionInfo.EMissionType.MissionTypeHunt:
                case MissionInfo.EMissionType.MissionTypeStory1:
                case MissionInfo.EMissionType.MissionTypeStory2:
                case MissionInfo.EMissionType.MissionTypeStory3:
                case MissionInfo.EMissionType.MissionTypeNavalStory:
                case MissionInfo.EMissionType.MissionTypeCoop:
                case MissionInfo.EMissionType.MissionTypeSabotage:
                case MissionInfo.EMissionType.MissionTypeTutorial01:
                case MissionInfo.EMissionType.MissionTypeTutorial02:
                case MissionInfo.EMissionType.MissionTypeTutorial03:
                case MissionInfo.EMissionType.MissionTypeTutorial04:
                case MissionInfo.EMissionType.MissionTypeSecuritySystem:
                case MissionInfo.EMissionType.MissionTypeMagicianStory1:
                case MissionInfo.EMissionType.MissionTypeMagicianStory2:
                case MissionInfo.EMissionType.MissionTypeMagicianStory3:
                case MissionInfo.EMissionType.MissionTypeNavalLevel1:
                case MissionInfo.EMissionType.MissionTypeNavalLevel2:
                case MissionInfo.EMissionType.MissionTypeNavalLevel3:
                case MissionInfo.EMissionType.MissionTypeNavalLevel4:
                case MissionInfo.EMissionType.MissionTypeActivity:
                    LayoutManager.SetLayout(UILayoutManager.ELayoutType.InGameLayout);
                    break;
                case MissionInfo.EMissionType.MissionTypeState:
                    LayoutManager.SetLayout(UILayoutManager.ELayoutType.BaseLayout);
                    break;
                case MissionInfo.EMissionType.MissionTypeAnimus:
                    LayoutManager.SetLayout(UILayoutManager.ELayoutType.BaseLayout);
                    break;
                case MissionInfo.EMissionType.MissionTypeArena:
                case MissionInfo.EMissionType.MissionTypePvp:
                    LayoutManager.SetLayout(UILayoutManager.ELayoutType.PvPLayout);
                    break;
                // Any type not listed, such as MissionTypeChallenge, leaves the new layout manager
                // without a SetLayout call.
                default:
                    break;
            }

            ValidateAtlases();
        }

        #endregion

        #region MonoBehaviour Methods

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Removes the step and pause handlers, so the destroyed object receives no further
            // callbacks from them.
            SceneLoader.Instance.OnStep -= SceneLoaderOnOnStep;
            PauseController.Instance.PauseChanged -= OnPauseChanged;
        }

        /// <summary>
        /// Only UIObjectiveTracker subsystems are told about pauses; all others are skipped.
        /// </summary>
        private void OnPauseChanged(bool _isPaused)
        {
            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                UIObjectiveTracker tracker = subSystem as UIObjectiveTracker;
                if (tracker != null)
                {
                    tracker.SetPaused(_isPaused);
                }
            }
        }

        /// <summary>
        /// Mission-state changes reach only the main subsystems, and the Running announcement is
        /// skipped once an unload has begun.
        /// </summary>
        private void OnMissionStateChanged(global::Mission.EMissionState _state)
        {
            switch (_state)
            {
                case global::Mission.EMissionState.Running:
                    if (!m_callUnload && !m_callUnloaded)
                    {
                        NotificationManager.NotifyMissionStart();
                    }
                    break;
                case global::Mission.EMissionState.ShowOutro:
                    foreach (IUiSubSystem subSystem in m_subSystems)
                    {
                        subSystem.OnMissionOutroStarted();
                    }
                    break;
                case global::Mission.EMissionState.Success:
                case global::Mission.EMissionState.Failed:
                    foreach (IUiSubSystem subSystem in m_subSystems)
                    {
                        subSystem.OnMissionEnded();
                    }
                    break;
            }
        }

        #endregion

        private void UpdateUISharedLoading()
        {
            bool loading = MenuManager.Instance.IsSceneLoading;

            if (m_uiSharedRootScreenLoading && !loading)
            {
                if (m_loadeSharedUIOperation != null)
                {
                    ResourceManager.Instance.Unload(m_loadeSharedUIOperation, "UI.SharedRoot");

                    m_loadeSharedUIOperation = null;

                    if (UISharedRoot == null)
                    {
                        UISharedRoot = UnityEngine.Object.FindObjectOfType<UIRoot>();
                        SetupCamera();
                    }
                }
            }

            m_uiSharedRootScreenLoading = loading;
        }

        private void SetupCamera()
        {
            // Takes the first camera found under this object and hands it to the canvas resizer;
            // the tutorial manager and popup queue are recreated on every call, so each setup gets
            // a fresh popup queue.
            UICamera = GetComponentInChildren<UnityEngine.Camera>();

            UICanvasResizer.Instance.UiCamera = UICamera;
            TutorialManager = new UITutorialManager(this);
            PopupQueue = new UIPopupQueue();

            // Subsystems are told only after the camera and popup queue exist.
            foreach(IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.OnUICameraInitialized();
            }

            foreach( IUiSubSystem subSystem in m_newSubSystems )
            {
                subSystem.OnUICameraInitialized();
            }
        }

        private void PopupSkillPointsRemaining()
        {
            IPopupReason reason = new SkillPointsRemainingPopupReason();

            FramePopupBase popup = PopupQueue.BuildFrameWithReason(UIPopupBase.EType.AttributesNotUsed, reason);

            // Show popup shortly after the debriefing
            GameScheduler.Instance.AddOnce( () => PopupQueue.ShowPopups(popup), TimeBudgetManager.EType.UI, 1.2f);
        }

        /// <summary>
        /// Example: the end request succeeds and s_TRIGGER_GAME_SUCCESS is set in a State mission
        /// hosted locally, so the medal data is gathered and reported, and OnMissionFinished
        /// decides on debriefing. A failed request retries instead, and a success in any other
        /// mission type does nothing here.
        /// </summary>
        private void OnEndMission( IAsyncResult _asyncResult )
        {
            bool exitLevelSuccessful = ResultFromAsyncResult( _asyncResult );

            WasLastMissionSuccessful = exitLevelSuccessful && UIPopupQueue.s_TRIGGER_GAME_SUCCESS;
            HasSucceededMissionOnce = WasLastMissionSuccessful || HasSucceededMissionOnce;

            // only update medal database data in animus and after player clicked 'Bring me home!' at end of mission
            if ( exitLevelSuccessful && MissionType == EMissionType.MissionTypeState )
            {
                // The local player reports when it is the host or when there is no host; a client
                // of another host skips the report and goes straight to debriefing.
                if ( LogicInterface.IsLocalPlayerHost() || !LogicInterface.HasHost() )
                {
                    int highestCompletedMissionId = DatabaseMadness.GetHighestCompletedMissionIdMyCharacters();
                    int totalMissionsDone = DatabaseMadness.GetTotalMissionsDone();

                    MedalManager.MedalData _data = new MedalManager.MedalData( WasLastMissionSuccessful, highestCompletedMissionId, totalMissionsDone);
                    NetworkRequest(
                        (_asyncCallback, _request) => MissionManager.Instance.Mission.NewlyDoneMissionIdReport(
                            _asyncCallback,
                            OnMissionFinished,
                            _data,
                            _request
                        )
                    );
                }
                else
                {
                    StartDebriefingSequence();
                }
            }
            else if (!exitLevelSuccessful)
            {
                RetryMission();
            }
        }

        /// <summary>
        /// Without MedalData in AsyncState, m_missionCompletition stays false, so neither database
        /// branch below can run and success rests on the async flags alone.
        /// </summary>
        private void OnMissionFinished(IAsyncResult _asyncResult)
        {
            bool missionFinishedSuccessful = false;

            MedalManager.MedalData data = new MedalManager.MedalData(false, DatabaseMadness.NoIdAcquired, DatabaseMadness.NoIdAcquired);

            if ( _asyncResult.AsyncState is MedalManager.MedalData )
            {
                data = _asyncResult.AsyncState as MedalManager.MedalData;
            }

            // must not call DatabaseMadness if other player is master (has host)
            if ( data.m_missionCompletition && data.m_missionNumbersCompleted > DatabaseMadness.GetHighestCompletedMissionIdMyCharacters() && LogicInterface.IsLocalPlayerHost())
            {

                // Example: reported highest id 12, local id 10, local host. The value 12 is
                // written, HandleExperienceChange gets 10 and 12, and the result counts as a
                // success; the local value is read before the write so the change is measured from
                // the old id.
                int highestCompletedMissionIdLocally = DatabaseMadness.GetHighestCompletedMissionIdMyCharacters();

                // write new highest mission id and increase total done missions
                DatabaseMadness.SetHighestCompletedMissionId_MyCharacters(
                    data.m_missionNumbersCompleted,
                    true
                );

                // check level
                UITransitionManager.Instance.HandleExperienceChange(highestCompletedMissionIdLocally, data.m_missionNumbersCompleted);
                
                // all done
                missionFinishedSuccessful = true;
            }
            else
            {
                // A result that completed synchronously counts as a failure here; only an
                // asynchronous completion counts as a success.
                missionFinishedSuccessful = _asyncResult.IsCompleted && !_asyncResult.CompletedSynchronously;
            }
            
            int totalMissionsDoneLocally  = DatabaseMadness.GetTotalMissionsDone();

            // The same rule applies to the total: on the host, a higher total reported for a
            // completed mission overwrites the local one and counts as a success; otherwise the
            // earlier success or the async flags decide.
            if( data.m_missionCompletition &&
                data.m_totalMissionsDone > totalMissionsDoneLocally &&
                LogicInterface.IsLocalPlayerHost() )
            {
                DatabaseMadness.SetTotalMissionsDone( data.m_totalMissionsDone,true );
                missionFinishedSuccessful = true;
            }
            else
            {
                missionFinishedSuccessful = missionFinishedSuccessful || _asyncResult.IsCompleted && !_asyncResult.CompletedSynchronously;    
            }

            // Without a success, no debriefing is started from here.
            if ( missionFinishedSuccessful )
            {
                StartDebriefingSequence();
            }
        }

        /// <summary>
        /// A UICharacterSelectionManageWorld in the scene takes over through its timeline event;
        /// without one, hirelings are removed first and OnHirelingRemovedGoToAnimus continues.
        /// </summary>
        private void StartDebriefingSequence()
        {
            UICharacterSelectionManageWorld widget =
                FindObjectOfType<UICharacterSelectionManageWorld>();

            if ( widget != null )
            {
                widget.TimelineEvent();
            }
            else
            {
                LogicInterface.OnHirelingRemovedCall( OnHirelingRemovedGoToAnimus );
            }
        }

        private void OnHirelingRemovedGoToAnimus( IAsyncResult _asyncResult )
        {
            MissionInfo.Instance.AllowStat = true;

            // This object, the pause controller and the scheduler are marked to survive the next
            // scene load, so they persist through the switch requested below.
            DontDestroyOnLoad(gameObject);
            DontDestroyOnLoad( PauseController.Instance.gameObject );
            UnityEngine.Object.DontDestroyOnLoad( GameScheduler.Instance.gameObject );

            // Only the new subsystems are unloaded here; the main list is left as it is.
            foreach ( IUiSubSystem subsystem in m_newSubSystems )
            {
                subsystem.OnMissionUnloaded();
            }
            
            // The request passes null as its own callback and gives no success callback, so
            // nothing here reacts to its result.
            NetworkRequest( (_asyncCallback, _request) => LogicInterface.GoToAnimus( _asyncCallback, null, new object(), _request ) );
        }

        /// <summary>
        /// Wraps UINetworkAdaptor. On success the result goes through ResultFromAsyncResult and
        /// then to the optional callback; errors are passed to error with the Network function; the
        /// after-error step does nothing; a relogin handler is handed to LogicInterface; each
        /// request gets a new NetworkScheduler.
        /// </summary>
        private void NetworkRequest( UINetworkAdaptor.DataStoreRequestFunction _request, AsyncCallback _successCallback = null ) 
        {
            UINetworkAdaptor.Instance.NetworkRequestFunction(
                _request,
                // success callback
                _asyncResult =>
                {
                    ResultFromAsyncResult( _asyncResult );

                    if ( _successCallback != null )
                    {
                        _successCallback( _asyncResult );
                    }
                },
                // error callback
                _error =>
                {
                    error( ErrorManager.ErrorFunction.Network, _error );
                },
                // after error callback
                _result =>
                {

                },
                // relogin handler
                _handler =>
                {
                    LogicInterface.SetReloginHandler( _handler );
                },
                // scheduler
                new NetworkScheduler()
            );
        }

        #region HUD

        /// <summary>
        /// The shared UI root ("UI.SharedRoot": the HUD's widgets), a prefab under Resources.
        /// </summary>
        private const string c_sharedRootPrefab = "UI/SharedRoot";

        /// <summary>
        /// Set by Open and cleared by Close, so the static IsOpen check reflects the instance that
        /// opened.
        /// </summary>
        private static UiMain s_open;

        /// <summary>
        /// The UI's subsystems.
        /// </summary>
        public IEnumerable<IUiSubSystem> SubSystems
        {
            get { return m_subSystems; }
        }

        /// <summary>
        /// Whether the UI is open on a mission.
        /// </summary>
        public static bool IsOpen
        {
            get { return s_open != null && s_open.IsRunning; }
        }

        /// <summary>
        /// The HUD's subsystems: the objective tracker, the timer, the on-screen messages, the pause button, the
        /// minimap, the skill buttons, the mission's outro; the UI follows the mission's pauses and states.
        /// </summary>
        protected override void OnInit()
        {
            // Callbacks and frame updates reach these subsystems in the order they are added.
            m_subSystems.Add(new UIObjectiveTracker());
            m_subSystems.Add(new UIOnScreenTimer());
            m_subSystems.Add(new UIOnScreenMessage());
            m_subSystems.Add(new UIPause());
            m_subSystems.Add(new UIMiniMap());
            m_subSystems.Add(new UISkills());
            m_subSystems.Add(new UIMissionOutro());
            PauseController.Instance.PauseChanged += OnPauseChanged;
            MissionManager.Instance.OnMissionStateChanged += OnMissionStateChanged;
        }

        /// <summary>
        /// Opens the UI on the mission that is set up: the HUD's widgets are loaded (once), laid out for the kind of
        /// mission, and each subsystem finds its widget and follows the mission.
        /// </summary>
        public void Open(ILogicInterface _logicInterface)
        {
            // The shared root is loaded only while none exists; Close destroys it, so the next
            // Open loads it again.
            if (UISharedRoot == null)
            {
                LoadSharedRoot();
            }
            InitUIScreens();
            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.OnSceneLoaded();
            }
            // OnMissionLoad sets LogicInterface and MissionType before the subsystems'
            // OnMissionLoad calls that follow.
            OnMissionLoad(MissionInfo.Instance.MissionType, _logicInterface);
            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.OnMissionLoad();
            }
            // After this IsRunning is true, so Update starts ticking subsystems; s_open is set
            // last, which makes IsOpen true.
            OnMissionLoaded();
            m_playerPopupHelper.Reset();
            s_open = this;
        }

        /// <summary>
        /// Closes the UI with its mission: the subsystems let their widgets go with the HUD.
        /// </summary>
        public void Close()
        {
            // OnMissionUnloaded clears IsRunning, which stops Update before the scene-unload
            // calls.
            OnMissionUnload();
            OnMissionUnloaded();
            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.OnSceneUnload();
            }
            // Shared behaviours are unregistered before the root they were registered from is
            // destroyed; UISharedRoot is nulled at once, although Unity's Destroy takes effect
            // only at the end of the frame.
            UIScreenWidgetManager.Instance.UnRegisterAllSharedBehaviours();
            if (UISharedRoot != null)
            {
                Destroy(UISharedRoot.gameObject);
                UISharedRoot = null;
            }
            s_open = null;
        }

        private void LoadSharedRoot()
        {
            // Loaded from Resources by path and instantiated under this object; the name is reset
            // to the prefab's, so it lacks Unity's "(Clone)" suffix.
            GameObject prefab = UnityEngine.Resources.Load<GameObject>(c_sharedRootPrefab);
            GameObject root = Instantiate(prefab, transform);
            root.name = prefab.name;
            UISharedRoot = root.GetComponent<UIRoot>();
            // SetupCamera then searches this object's children, which now include the new root.
            UIScreenWidgetManager.Instance.RegisterAllSharedBehaviours(UISharedRoot);
            SetupCamera();
        }

        /// <summary>
        /// Does nothing while no mission is loaded; otherwise each main subsystem gets this frame's
        /// delta time, and then the revive-popup helper updates.
        /// </summary>
        void Update()
        {
            if (!IsRunning)
            {
                return;
            }
            foreach (IUiSubSystem subSystem in m_subSystems)
            {
                subSystem.UpdateFrame(Time.deltaTime);
            }
            m_playerPopupHelper.Update();
        }

        #endregion
    }
}

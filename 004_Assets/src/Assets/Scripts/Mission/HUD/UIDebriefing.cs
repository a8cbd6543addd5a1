/*
 * Drives the end-of-mission debriefing widget. Init, reached through OnSceneLoaded, creates the
 * behaviour, hooks its return, retry and reload buttons, and hides it. While the retry popup is
 * open in New mode and the network is not connecting, UpdateFrame reads the summary's CanRetry. A
 * value of 1 closes the popup and ends the mission through the server-end path; a value of 0 just
 * closes it. The waiting flag and timer make the return button reopen the popup, and they close it
 * again after the countdown.
 */
using FensaZa;
using FensaZa.Communication;
using AcierProtocol;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame.Behaviours;
using SharedDataLib.Mission.Reward;
using SpawnPoint = AcierProtocol.SpawnPoint;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.HUD
{
    public class UIDebriefing : UIBase
    {
        #region Fields
        private UIDebriefingBehaviour m_debriefingBehaviour;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.Debriefing; } }

        public override UIBaseBehaviour Details { get { return m_debriefingBehaviour; } }
        /// <summary>
        /// While true, a tap on the validation button reopens the retry popup instead of leaving,
        /// and UpdateFrame counts m_showDebrifingTimer down to close it.
        /// </summary>
        private bool m_isWaitingForPopup;
        /// <summary>
        /// Seconds left before the popup closes; each frame subtracts its delta time.
        /// </summary>
        private float m_showDebrifingTimer;
        #endregion Fields
        
        #region Public Functions
        public UIDebriefing() { }

        //used to broadcast to all system the OnSceneLoaded method
        public override void OnSceneLoaded()
        {
            base.OnSceneLoaded();
            // Every other member reads m_debriefingBehaviour, so Init must run before any of them.
            Init();
        }

        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            // The behaviour exists only once Init has run, so destruction is skipped if it was
            // never created.
            if (m_debriefingBehaviour != null)
            {
                m_debriefingBehaviour.Destroy();
                
            }
        }

        public override void OnMissionUnloaded()
        {
            base.OnMissionUnloaded();
            SetVisible(false);
        }

        public override void OnMissionEnded()
        {
        }

        public void Init()
        {
            // A new behaviour is built on every scene load, and the button listeners are added to
            // that instance's controls.
            m_debriefingBehaviour = new UIDebriefingBehaviour();
            m_debriefingBehaviour.controls.ValidationButton.ButtonComponent.onClick.AddListener(OnTapReturnToAnimus);
            m_debriefingBehaviour.controls.sRetryButton.ButtonComponent.onClick.AddListener(OnTapRetry);
            m_debriefingBehaviour.controls.sReloadUIButton.ButtonComponent.onClick.AddListener(OnTapReloadeUI);

            m_isWaitingForPopup = false;
            m_showDebrifingTimer = 0;
            // The widget starts hidden with the popup flag cleared and the countdown at zero.
            SetVisible(false);
        }

        public void OnTapReturnToAnimus()
        {
            if(m_isWaitingForPopup)
            {
                if(null != m_debriefingBehaviour)
                {
                    m_debriefingBehaviour.controls.retryPopup_Group.GetActive(true);
                    // Clearing the flag makes the next tap take the leave path below.
                    m_isWaitingForPopup = false;
                }
            }
            else
            {
                // Loading from rapid progression is deferred to CompleteEvent, so it runs only
                // after the layout change has finished.
                LoadingPanelHandler.ChangeLayout(INavigation.ENavigationDirection.Forward, "RapidProgressionSynchronizeModeAnimRequest").CompleteEvent = delegate { MissionManager.LoadAnimRequestFromRapidProgression(); };
            }            
        }

        public void OnTapReloadeUI()
        {
            MissionManager.ConcurrentUIsManager.LoadSelectedBundle();
        }

        public void OnTapRetry()
        {
            MissionManager.MissionEnded = false;
         
            // The ended flag is cleared first; on success MissionManager.Instance.Respawn handles
            // the spawn point, and on error only a debug log line is written.
            var prev = DataLib.QueryBuilder<SpawnPointRequest>.Build().SetHandler(MissionManager.Instance.Respawn).SetOnError(() => Logger.Log(ELogType.Debug, "Respawn Error")); ;
            SpawnPointRequest request = prev;
            request.Request();
        }
        #endregion
        public override void UpdateFrame(float _deltaTime)
        {
            UpdateTransformations();
            

            if(    m_debriefingBehaviour.controls.retryPopup_Group.GetActive() 
                && m_debriefingBehaviour.Mode == UIDebriefingBehaviour.DisplayMode.New
                && FensaZaCore.MissionNetworkManager.ConnectionStatus != ConnectionStatus.INCONNECTION
            )
            {
                // CanRetry 1 is routed like a server end: a QueryResult carrying DEAD_AFTER_OUTRO
                // goes to OnEndMissionFromServer, and the return skips the timer. Values other
                // than 0 and 1 leave the popup open.
                if(m_debriefingBehaviour.sPA_Summary.CanRetry == 1)
                {
                    m_debriefingBehaviour.controls.retryPopup_Group.GetActive(false);

                    var result = new QueryResult();
                    result.ErrorData.ErrorCode = MissionManager.DEAD_AFTER_OUTRO;
                    MissionManager.OnEndMissionFromServer(result);
                    return;
                }
                else if (m_debriefingBehaviour.sPA_Summary.CanRetry == 0)
                {
                    m_debriefingBehaviour.controls.retryPopup_Group.GetActive(false);
                    return;
                }
            }

            if(m_isWaitingForPopup)
            {
                // Once the timer reaches zero, the popup is closed on every later frame for as
                // long as the flag stays set.
                m_showDebrifingTimer -= _deltaTime;
                if(m_showDebrifingTimer <= 0)
                {
                    m_debriefingBehaviour.controls.retryPopup_Group.GetActive(false);
                }
            }

        }

        public void SetMissionReward(AcierProtocol.MissionReward _missionRewardData)
        {
            m_debriefingBehaviour.MissionRewardData = _missionRewardData;
        }

        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
            m_debriefingBehaviour.GetRoot().GetActive(_value);
            // Runs for both true and false: the co-op debriefing's GameObject is published when
            // DebriefingCoop exists (Unity object truth test), and null otherwise.
            MissionManager.AsynchroUIVisiblity = MissionManager.ConcurrentUIsManager.DebriefingCoop ? MissionManager.ConcurrentUIsManager.DebriefingCoop.GetTransform().gameObject : null;
        }

        // Used in case of search mode, to show coop mode or retry

        public void SetOldUserProfile(UserProfile profile)
        {
            m_debriefingBehaviour.OldUserProfile = profile;
        }
        // Used to hide debrief before showing new one
        public void Exclude()
        {
            // Switches the behaviour to Exclude display mode.
            m_debriefingBehaviour.SetMode(UIDebriefingBehaviour.DisplayMode.Exclude);
        }
        #region Private Functions
        void SetData()
        {
        }
        #endregion

        #region Sound 
        private void PlayTapSound()
        {
            m_debriefingBehaviour.controls.ValidationButton.TouchDownAudioEvent.Play();
        }
        #endregion

    }
}

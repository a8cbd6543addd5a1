/*
 * Runs the mission introduction screen. On scene load, Init fetches the screen's behaviour, hides
 * it and attaches an animation event listener. It then runs InitLogic at once for a non-procedural
 * mission, or hands InitLogic to LoadingPanelHandler as a callback for a procedural one. InitLogic
 * picks the animated root or a mask by procedural type, wires the skip buttons to OnTapScreen and
 * subscribes to mission state changes. OnTapScreen removes that subscription, and OnSceneUnload
 * destroys the behaviour and the listener.
 */
using System;
using Assets.Scripts.Mission.Environment;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Quest.Debug;
using Assets.Scripts.UI.Ingame.Behaviours;
using UnityEngine;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.HUD
{
    public class UIMissionIntroduction : UIBase
    {
        #region Fields
        /// <summary>
        /// Holds the screen's controls; Init replaces it with the instance GetBehaviour returns,
        /// and OnSceneUnload destroys it.
        /// </summary>
        private UIMissionIntroductionBehaviour m_missionIntroductionBehaviour;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.MissionIntroduction; } }

        public override UIBaseBehaviour Details { get { return m_missionIntroductionBehaviour; } }
        /// <summary>
        /// Added by Init to the behaviour's GameObject, so this class owns it and destroys it on
        /// unload.
        /// </summary>
        private AnimationEventListener m_listener;
        #endregion Fields
        
        #region Public Functions
        public UIMissionIntroduction() { }

        /// <summary>
        /// On load le behaviour et on broadcast OnSceneLoaded
        /// </summary>
        public override void OnSceneLoaded()
        {
            base.OnSceneLoaded();
            Init();
        }

        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            m_missionIntroductionBehaviour.Destroy();

            // The listener is null if Init never ran or a previous unload already removed it.
            if(m_listener != null)
            {
                UnityEngine.Object.Destroy(m_listener);
                // Cleared so a second unload does not destroy the component twice.
                m_listener = null;
            }
        }

        public override void OnMissionLoaded()
        {
        }

        public override void OnMissionUnloaded()
        {
        }

        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
        }

        public override void OnMissionEnded()
        {
        }
        #region Init
        /// <summary>
        /// On init le behaviour
        /// </summary>
        public void Init()
        {           
            // On the first call the field is still null; whatever GetBehaviour returns becomes the
            // screen's behaviour.
            m_missionIntroductionBehaviour = UIScreenWidgetManager.Instance.GetBehaviour(ScreenWidgetType, m_missionIntroductionBehaviour);
            m_missionIntroductionBehaviour.Visible = false;
            m_listener = m_missionIntroductionBehaviour.GameObject.AddComponent<AnimationEventListener>();
            // Every animation event raised on the behaviour's GameObject reaches OnAnimationEvent,
            // which reacts only to the player position event.
            m_listener.AddListener(OnAnimationEvent);
            Database.MissionList.MissionDesc curMission = MissionManager.CurrentMissionDescription;
            ProceduralMissionManager.EProceduralLevels proceduralMission = curMission.GetProceduralMissionType();
            // A non-procedural mission has no generated content to wait for, so its logic runs
            // now; procedural levels defer InitLogic until content data for that level type
            // arrives.
            if(ProceduralMissionManager.EProceduralLevels.None == proceduralMission)
            {
                InitLogic();
            }
            else
            {
                LoadingPanelHandler.OnMissionContentDataReceived(proceduralMission, InitLogic);
            }
        }

        public void InitLogic()
        {
            // Playback is stopped first, so the intro animator sits idle until a case below sets
            // its frame.
            m_missionIntroductionBehaviour.controls.introAnimator.StopPlayback();


            //Activate corresponding mask
            Database.MissionList.MissionDesc curMission = MissionManager.CurrentMissionDescription;
            if(null != curMission)
            {
                ProceduralMissionManager.EProceduralLevels proceduralMission = curMission.GetProceduralMissionType();
                // Only None, Random and SafeHouses activate anything; any other value skips to the
                // button wiring.
                switch(proceduralMission)
                {
                    case ProceduralMissionManager.EProceduralLevels.None:
                    {
                        m_missionIntroductionBehaviour.RootAnimator.SetActive(true);
                        // Jumps to the frame index equal to the length of the frames array's first
                        // dimension, for example 24 for 24 frames.
                        m_missionIntroductionBehaviour.controls.introAnimator.SetFrame(m_missionIntroductionBehaviour.controls.introAnimator.frames.GetLength(0), true);
                        break;
                    }
                    case ProceduralMissionManager.EProceduralLevels.Random:
                    {
                        m_missionIntroductionBehaviour.RandomMask.SetActive(true);
                        // Both procedural masks also need a quest and the objective text, which
                        // SetData provides.
                        SetData();
                        break;
                    }
                    case ProceduralMissionManager.EProceduralLevels.SafeHouses:
                    {
                        m_missionIntroductionBehaviour.SafehouseMask.SetActive(true);
                        SetData();
                        break;
                    }
                }
            }
   
            // All three skip buttons share one handler, so a tap on whichever mask is shown starts
            // the mission.
            m_missionIntroductionBehaviour.controls.btnSkipIntroducation.ButtonComponent.onClick.AddListener(OnTapScreen);
            m_missionIntroductionBehaviour.controls.SkipMaskVideoBtn.ButtonComponent.onClick.AddListener(OnTapScreen);
            m_missionIntroductionBehaviour.controls.SkipSafeHouseMaskVideoBtn.ButtonComponent.onClick.AddListener(OnTapScreen);

            // This subscription is removed in OnTapScreen.
            UIManager.Instance.MissionStateChanged += OnMissionStateChanged;
        }
        #endregion
        #endregion

        #region UI Update
        void SetData()
        {
            // Creates the quest at the mission's entry point, with a no-op delegate as the
            // callback.
            MissionManager.Instance.QuestStackManager.CreateQuest(MissionManager.CurrentMissionDescription.EntryPoint, delegate { });
            // The text control is local and not kept once it is bound to the objective text
            // widget.
            TextControl objectiveText = new TextControl();
            objectiveText.Init(m_missionIntroductionBehaviour.controls.ObjectiveText, MissionManager.CurrentMissionDescription.ObjectiveMessage);
        }

        public void OnTapScreen()
        {
            MissionManager.StartRunMissionScript();
            // After a tap, later state changes no longer reach OnMissionStateChanged; a second tap
            // calls StartRunMissionScript again.
            UIManager.Instance.MissionStateChanged -= OnMissionStateChanged;
        }

        void OnMissionStateChanged(global::Mission.EMissionState _state)
        {
            // Only the Initialized state hides the intro; other states are ignored.
            if(_state == global::Mission.EMissionState.Initialized)
            {
                m_missionIntroductionBehaviour.controls.introAnimator.enabled = false;
                m_missionIntroductionBehaviour.RootAnimator.SetActive(false);
            }
        }
        #endregion

        private void OnAnimationEvent(String description)
        {
            const String infoPlayerPos = "InfoPlayerPos";
            // A prefix match, so descriptions that carry extra text after the tag are also
            // handled.
            if(description.StartsWith(infoPlayerPos))
            {
                Debug.Log("InfoPlayerPos animation event received");
                // The first actor is taken as the player.
                Entity playerEntity = MissionManager.Instance.Actors[0].Entity;
                Block playerBlock = playerEntity.GetFeature<Block>();
                // Player position plus Orientation times (1,1,1), minus the main camera position;
                // with a player at (0,0,0), an orientation leaving (1,1,1) unchanged and the
                // camera at (0,2,-5), this gives (1,-1,6).
                Vector3 frontCameraPosition = playerEntity.transform.position + playerBlock.Orientation * Vector3.one - Camera.main.transform.position;
                AcierProtocol.PlayerPos pos = new AcierProtocol.PlayerPos(frontCameraPosition, playerEntity.transform.position, playerBlock.Orientation);
                // The serialized position goes out as a "PlayerPos" debug event.
                DebugAPI.Instance.OnSendDebugEvent("PlayerPos", pos.Serialize());
            }
        }
    }
}

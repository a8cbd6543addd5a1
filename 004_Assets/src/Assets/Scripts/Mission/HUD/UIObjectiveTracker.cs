/*
 * Objective tracker HUD widget. Its behaviour is fetched and hidden on scene load. On mission load
 * it is shown only when the current phase has objectives: it publishes a PublicMissionTracker over
 * those objectives and initialises the behaviour with the root mission's objective type. The
 * tracker instance is cleared on mission unloaded. When the outro starts, the widget hides, tears
 * down its sprites and latches the mission-ended flag, and UpdateFrame refreshes the tracker on
 * every frame.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.Ingame.Behaviours;
using UnityEngine;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.HUD
{
    public class UIObjectiveTracker : UIBase
    {        
        UIObjectiveTrackerBehaviour m_objectiveTrackerBehaviour = null;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.ObjectiveTracker; } }

        public override UIBaseBehaviour Details { get { return m_objectiveTrackerBehaviour; } }
        /// <summary>
        /// Latched mission-ended state, written only through HasMissionEndedStarted.
        /// </summary>
        bool m_missionEndedStarted = false;

        #region Public Functions

        public UIObjectiveTracker() { }

        private bool HasMissionEndedStarted
        {
            set
            {
                // OnMissionTrackerChanged runs only when the value goes from false to true, so
                // repeated outro calls do not repeat it.
                if(m_missionEndedStarted != value)
                {
                    m_missionEndedStarted = value;
                    if(m_missionEndedStarted)
                    {
                        OnMissionTrackerChanged();
                    }
                }
            }
        }

        //used to broadcast to all system the OnSceneLoaded method
        public override void OnSceneLoaded()
        {
            base.OnSceneLoaded();
            Init();
        }


        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            m_objectiveTrackerBehaviour.Destroy();

        }

        public override void OnMissionLoaded()
        {
            // the tracker shows the mission's objectives, its icon the mission's kind of objective
            MissionPhase phase = MissionManager.Instance.Phase;
            if (phase.Objectives.Count == 0)
            {
                // the Animus (the hub's mission) has no objectives: no tracker
                SetVisible(false);
                return;
            }
            // The static tracker is replaced on every mission load that has objectives, and
            // cleared again in OnMissionUnloaded.
            global::Mission.PublicMissionTracker.s_Instance = new global::Mission.PublicMissionTracker(phase.Objectives);
            m_objectiveTrackerBehaviour.Init(phase.Root.GetData().MissionDesc.ObjectiveType);
            SetVisible(true);
            m_objectiveTrackerBehaviour.Show();
        }

        public void SetPaused(bool _isPaused)
        {
            // Pausing disables the behaviour's animation component and resuming enables it again.
            m_objectiveTrackerBehaviour.controls.animation.enabled = !_isPaused;
        }

        void OnMissionStateChanged(global::Mission.EMissionState _state)
        {
            switch(_state)
            {
                case global::Mission.EMissionState.RequestingPause:
                {
                    // Animation stops as soon as a pause is requested, before the pause takes
                    // effect.
                    SetPaused(true);
                }
                break;
                case global::Mission.EMissionState.Paused:
                case global::Mission.EMissionState.Initialized:
                {
                    SetPaused(false);
                }
                break;
                // Any other state leaves the animation as it is.
                default:
                break;
            }
        }     

        public override void OnMissionUnload()
        {
        }

        public override void OnMissionUnloaded()
        {
            global::Mission.PublicMissionTracker.s_Instance = null;
        }

        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
        }

        public override void OnMissionEnded()
        {

        }

        public override void OnMissionOutroStarted()
        {
            SetVisible(false);
            TearDownSprites();
            HasMissionEndedStarted = true;
        }

        #endregion

        #region UI Update
        public override void UpdateFrame(float _deltaTime)
        {
            UpdateTransformations();            
            // Runs every frame even while the widget is hidden, for example in a phase without
            // objectives.
            m_objectiveTrackerBehaviour.UpdateTracker(false);
        }

        public void StartMissionEndedProcess()
        {
        }
        #endregion

        #region Init
        void Init()
        {
            m_objectiveTrackerBehaviour = new UIObjectiveTrackerBehaviour();
            // The fresh instance is handed to GetBehaviour and replaced by whatever that returns.
            m_objectiveTrackerBehaviour = UIScreenWidgetManager.Instance.GetBehaviour(ScreenWidgetType, m_objectiveTrackerBehaviour);
            // The widget stays hidden until OnMissionLoaded finds objectives.
            SetVisible(false);
        }
        #endregion

        void OnMissionTrackerChanged()
        {
        }
    }
}

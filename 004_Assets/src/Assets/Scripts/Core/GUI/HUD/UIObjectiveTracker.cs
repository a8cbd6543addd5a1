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
        bool m_missionEndedStarted = false;

        #region Public Functions

        public UIObjectiveTracker() { }

        private bool HasMissionEndedStarted
        {
            set
            {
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

        }

        public void SetPaused(bool _isPaused)
        {
            m_objectiveTrackerBehaviour.controls.doobedoo.enabled = !_isPaused;
        }

        void OnMissionStateChanged(global::Mission.EMissionState _state)
        {
            switch(_state)
            {
                case global::Mission.EMissionState.RequestingPause:
                {
                    SetPaused(true);
                }
                break;
                case global::Mission.EMissionState.Paused:
                case global::Mission.EMissionState.Initialized:
                {
                    SetPaused(false);
                }
                break;
                default:
                break;
            }
        }     

        public override void OnMissionUnload()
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
        }

        public void StartMissionEndedProcess()
        {
        }
        #endregion

        #region Init
        void Init()
        {
            m_objectiveTrackerBehaviour = new UIObjectiveTrackerBehaviour();
            SetVisible(false);
        }
        #endregion

        void OnMissionTrackerChanged()
        {
        }
    }
}

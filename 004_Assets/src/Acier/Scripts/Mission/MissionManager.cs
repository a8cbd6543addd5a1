using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.CharacterPooling;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Mission;
using Assets.Scripts.Mission.UI;
using Mission;
using SolraDor.Mission.Motion;

using Mission.WingedEdge;
using UnityEngine;
using SolraDor.Acier;
using SolraDor.Common;
using SolraDor.Messenger;



namespace Assets.Scripts.Mission
{
    public class MissionManager : SolraDor.Utils.Singleton<MissionManager>
    {
        private MissionLoader m_missionLoader;
        private MissionTracker m_missionTracker;

        private EMissionJob m_nextJob;

        private const float c_MissionPhase2Progress = 1.0f;
        private const float c_MissionEndDuration = 2.0f;

        private enum EMissionJob
        {
            JobEmpty = 0,
            JobInitMission = 1,
            JobInitMissionPhase2 = 2,
        }

        public delegate void MissionStateChangeHandler(global::Mission.EMissionState _state);
        private MissionStateChangeHandler _onMissionStateChanged;

        public event MissionStateChangeHandler OnMissionStateChanged
        {
            add { _onMissionStateChanged += value; }
            remove { _onMissionStateChanged -= value; }
        }

        public delegate void OnMissionStateChangedDelegate(global::Mission.EMissionState _missionState);

        private global::Mission.EMissionState m_missionState;
        private AcierProtocol.EMissionType m_missionType;
        private bool m_waitForRevive;

        public bool DoIntroduction { get; private set; }
        public bool DoOutro { get; private set; }
        public float MissionLoadProgress { get; private set; }
        public MissionPhase Phase { get; private set; }
        public global::Mission.EMissionState MissionState { private get { return m_missionState; } set { m_missionState = value; } }

        public bool WaitForRevive { set { m_waitForRevive = value; } private get { return m_waitForRevive; } }

        public ICharacterManager CharacterManager { get; private set; }

        bool m_isMissionCompleted = false;
        bool m_isMissionEnded = false;
        bool m_isMissionLoaded = false;
        bool m_ignoreObjectiveStateChange = false;


        public MissionManager()
        {

        }


        
        private SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase> m_objectives;
        public List<global::Mission.IObjectiveBase> Objectives { set { m_objectives.Content = value; } }

        float m_missionEndTime = 0;
        GameObject m_LastEndEffect = null;




        public void Go( )
        {
        }

        public void PrepareMissionLoad( bool _isQuickRestart )
        {
            
        }

        private void HandleMissionStateChanged( EMissionState state )
        {
        }

        private void ConnectObjectives()
        {
        }

        void DeInitMissionSystem()
        {
        }

        void DisconnectObjectives()
        {
        }

        void EndMission()
        {
        }

        public void Update()
        {

        }

        void InitMissionSystem()
        {

        }

        void OnMissionLoaded( MissionLoader _sender )
        {
            Debug.Log("Mission loaded");
        }

        private void OnStateChanged( IObjectiveBase _objective )
        {

        }

        void StartOutro()
        {

        }

        void EndOutro()
        {
        }

        void PreInitMissionSystem()
        {
        }


        protected override void OnDestroy()
        {
            DeInitMissionSystem();
        }
    }
}

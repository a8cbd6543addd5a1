using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.CharacterPooling;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Mission;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.State.ProfileManager;
using Mission;
using SolraDor.Mission.Motion;

using Mission.WingedEdge;
using UnityEngine;
using SolraDor.Acier;
using SolraDor.Common;
using SolraDor.Messenger;



namespace Assets.Scripts.Mission
{
    public partial class MissionManager : SolraDor.Utils.Singleton<MissionManager>
    {
        private MissionLoader m_missionLoader;
        private MissionTracker m_missionTracker;

        private EMissionJob m_nextJob;

        /// <summary>
        /// Load progress runs 0, then 0.5 once the tree is loaded, then this value in phase 2.
        /// </summary>
        private const float c_MissionPhase2Progress = 1.0f;
        /// <summary>
        /// Delay in seconds of Time.time between an objective deciding the mission and its end;
        /// scaled time stops while paused.
        /// </summary>
        private const float c_MissionEndDuration = 2.0f;

        /// <summary>
        /// Update runs these jobs one per frame: JobInitMission waits for the load, and phase 2
        /// follows on the next frame.
        /// </summary>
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
        /// <summary>
        /// Setting this raises no state event, unlike HandleMissionStateChanged.
        /// </summary>
        public global::Mission.EMissionState MissionState { private get { return m_missionState; } set { m_missionState = value; } }

        public bool WaitForRevive { set { m_waitForRevive = value; } private get { return m_waitForRevive; } }

        public ICharacterManager CharacterManager { get; private set; }

        bool m_isMissionCompleted = false;
        bool m_isMissionEnded = false;
        bool m_isMissionLoaded = false;
        bool m_ignoreObjectiveStateChange = false;


        public MissionManager()
        {
            // Made once; missions only clear and refill this list.
            m_objectives = new SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase>();
        }

        /// <summary>
        /// The root object of the loaded mission tree.
        /// </summary>
        public GameObject Root { get { return m_missionLoader != null ? m_missionLoader.Root : null; } }

        /// <summary>
        /// The scale of the mission's level relative to the logic's units.
        /// </summary>
        public float Scale { get { return LevelScale.LEVEL_SCALE; } }


        
        private SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase> m_objectives;
        public List<global::Mission.IObjectiveBase> Objectives { set { m_objectives.Content = value; } }

        float m_missionEndTime = 0;
        GameObject m_LastEndEffect = null;




        /// <summary>
        /// Starts the loaded mission.
        /// </summary>
        public void Go( )
        {
            // Go is ignored unless the mission is loaded and waiting for go.
            if (!m_isMissionLoaded || m_missionState != EMissionState.WaitingForGo)
            {
                return;
            }
            HandleMissionStateChanged(EMissionState.InProgress);
        }

        /// <summary>
        /// Gets ready for the mission the scene loader loads next.
        /// </summary>
        public void PrepareMissionLoad( bool _isQuickRestart )
        {
            // The previous mission is torn down first, while its loader and objectives are still
            // known, then the flags are reset.
            DeInitMissionSystem();
            PreInitMissionSystem();
            DoIntroduction = !_isQuickRestart;
            if (SceneLoader.Instance == null)
            {
                new SceneLoader();
            }
            m_missionLoader = new MissionLoader();
            // Removed again in DeInitMissionSystem before the loader is destroyed.
            m_missionLoader.OnMissionLoaded += OnMissionLoaded;
            m_nextJob = EMissionJob.JobInitMission;
            HandleMissionStateChanged(_isQuickRestart ? EMissionState.Reloading : EMissionState.Loading);
        }

        private void HandleMissionStateChanged( EMissionState state )
        {
            // Setting the same state again raises no event, so listeners never see a state twice
            // in a row.
            if (m_missionState == state)
            {
                return;
            }
            m_missionState = state;
            if (_onMissionStateChanged != null)
            {
                _onMissionStateChanged(state);
            }
        }

        private void ConnectObjectives()
        {
            foreach (IObjectiveBase objective in m_objectives)
            {
                objective.OnStateChanged += OnStateChanged;
            }
        }

        void DeInitMissionSystem()
        {
            OnUiMissionUnloaded();
            // Handlers are taken off before the list is cleared, since afterwards nothing would
            // reach them.
            DisconnectObjectives();
            m_objectives.Clear();
            if (m_missionLoader != null)
            {
                m_missionLoader.OnMissionLoaded -= OnMissionLoaded;
                m_missionLoader.Destroy();
                m_missionLoader = null;
            }
            Phase = null;
            // The logic is unloaded only after it was loaded, since OnLogicMissionLoaded runs only
            // then.
            if (m_isMissionLoaded)
            {
                OnLogicMissionUnloaded();
            }
            m_isMissionLoaded = false;
        }

        void DisconnectObjectives()
        {
            foreach (IObjectiveBase objective in m_objectives)
            {
                objective.OnStateChanged -= OnStateChanged;
            }
        }

        void EndMission()
        {
            // Marking the mission ended first stops Update from ending it again.
            m_isMissionEnded = true;
            DisconnectObjectives();
            HandleMissionStateChanged(m_isMissionCompleted ? EMissionState.Success : EMissionState.Failed);
            ProfileManager profile = ProfileManager.Instance;
            // With no valid ticket nothing is sent, but the state still becomes Success or Failed.
            if (profile != null && profile.MissionTicket != null && profile.MissionTicket.Valid)
            {
                SendEndMission(profile);
            }
        }

        /// <summary>
        /// Runs the mission's jobs and, while it is in progress, its objectives; ends it once decided.
        /// </summary>
        public void Update()
        {
            switch (m_nextJob)
            {
                case EMissionJob.JobInitMission:
                    // Each frame before the load returns early here, so objectives do not update.
                    if (m_isMissionLoaded)
                    {
                        InitMissionSystem();
                        m_nextJob = EMissionJob.JobInitMissionPhase2;
                    }
                    return;
                case EMissionJob.JobInitMissionPhase2:
                    MissionLoadProgress = c_MissionPhase2Progress;
                    m_nextJob = EMissionJob.JobEmpty;
                    HandleMissionStateChanged(EMissionState.WaitingForGo);
                    OnUiMissionLoaded();
                    return;
            }

            // Objectives update only while in progress, so pausing (state Paused) stops them.
            if (m_missionState == EMissionState.InProgress && Phase != null)
            {
                Phase.Update();
            }

            // An end time above zero means the mission is decided, and WaitForRevive holds the end
            // back. For example, a failure at a Time.time of 30 ends the mission at 32 or later.
            if (m_missionEndTime > 0.0f && !m_isMissionEnded && !WaitForRevive && Time.time >= m_missionEndTime)
            {
                // Only a completed mission that has an outro plays it; failures end at once.
                if (m_isMissionCompleted && DoOutro)
                {
                    StartOutro();
                }
                else
                {
                    EndMission();
                }
            }
        }

        void InitMissionSystem()
        {
            Phase = m_missionLoader.State;
            m_objectives.Clear();
            if (Phase != null)
            {
                m_objectives.AddRange(Phase.Objectives);
            }
            m_missionType = m_missionLoader.MissionMain != null ? m_missionLoader.MissionMain.GetData().MissionDesc.MissionType : EMissionType.Mission_EMissionType;
            // Animus missions have no outro.
            DoOutro = m_missionType != EMissionType.Animus_EMissionType;
            // Connected only after the list holds this mission's objectives.
            ConnectObjectives();
        }

        void OnMissionLoaded( MissionLoader _sender )
        {
            Debug.Log("Mission loaded");
            m_isMissionLoaded = true;
            MissionLoadProgress = 0.5f;
            if (_sender.Root != null)
            {
                // With no root, no driver is added.
                _sender.Root.AddComponent<MissionManagerDriver>();
            }
            OnLogicMissionLoaded(_sender);
        }

        /// <summary>
        /// Starts the logic of the loaded mission (its half waits for the logic to build).
        /// </summary>
        partial void OnLogicMissionLoaded(MissionLoader _loader);

        /// <summary>
        /// Stops the logic of the mission being unloaded.
        /// </summary>
        partial void OnLogicMissionUnloaded();

        /// <summary>
        /// Opens the mission's UI (the HUD) once the mission is set up and waits for go (its half waits for the HUD to build).
        /// </summary>
        partial void OnUiMissionLoaded();

        /// <summary>
        /// Closes the mission's UI with the mission (its half waits for the HUD to build).
        /// </summary>
        partial void OnUiMissionUnloaded();

        /// <summary>
        /// Whether the mission runs in a debug build (debug messages are shown).
        /// </summary>
        public bool IsDebug
        {
            get { return Debug.isDebugBuild; }
        }

        /// <summary>
        /// Whether the mission is paused.
        /// </summary>
        public static bool IsPause { get; private set; }

        /// <summary>
        /// Why the mission is paused.
        /// </summary>
        public EPauseMode PauseMode { get; private set; }

        private global::Mission.EMissionState m_stateBeforePause;

        /// <summary>
        /// Pauses the mission: time stops and its objectives wait.
        /// </summary>
        public void PauseGame(EPauseMode _mode)
        {
            // A second pause is ignored, so the saved state stays the one from before the first
            // pause rather than Paused.
            if (IsPause)
            {
                return;
            }
            IsPause = true;
            PauseMode = _mode;
            m_stateBeforePause = m_missionState;
            // Unity's time and the logic's time both stop.
            Time.timeScale = 0.0f;
            OnLogicPauseChanged(true);
            HandleMissionStateChanged(EMissionState.Paused);
        }

        /// <summary>
        /// Resumes the paused mission.
        /// </summary>
        public void ResumeGame()
        {
            if (!IsPause)
            {
                return;
            }
            IsPause = false;
            Time.timeScale = 1.0f;
            OnLogicPauseChanged(false);
            // Returns to the state saved when the pause began.
            HandleMissionStateChanged(m_stateBeforePause);
        }

        /// <summary>
        /// The logic's time stops or resumes with the pause (its half waits for the logic to build).
        /// </summary>
        partial void OnLogicPauseChanged(bool _isPaused);

        /// <summary>
        /// Starts the loaded mission once it waits for go (the introduction's tap).
        /// </summary>
        public static void StartRunMissionScript()
        {
            Instance.Go();
        }

        /// <summary>
        /// An objective is decided: a failed primary objective fails the mission, all primary ones fulfilled complete it.
        /// </summary>
        private void OnStateChanged( IObjectiveBase _objective )
        {
            // During the outro, and once an end is scheduled, further objective changes are
            // ignored, so the first decision holds.
            if (m_ignoreObjectiveStateChange || m_missionEndTime > 0.0f)
            {
                return;
            }
            // A failed primary objective is checked first, so it wins over the fulfilled check in
            // the same call.
            if (_objective.Result == EObjectiveResult.Failed && Phase != null && Phase.IsPrimary(_objective))
            {
                m_isMissionCompleted = false;
                m_missionEndTime = Time.time + c_MissionEndDuration;
            }
            else if (Phase != null && Phase.AreObjectivesFullfilled)
            {
                m_isMissionCompleted = true;
                m_missionEndTime = Time.time + c_MissionEndDuration;
            }
        }

        /// <summary>
        /// The dead player is revived: the failed objectives get another try and the mission, no longer decided, goes on.
        /// </summary>
        public void Revive()
        {
            if (m_isMissionEnded || Phase == null)
            {
                return;
            }
            // Clearing the end time also cancels an end that was scheduled for success.
            Phase.Revive();
            m_isMissionCompleted = false;
            m_missionEndTime = 0.0f;
            WaitForRevive = false;
        }

        /// <summary>
        /// The mission's outro plays (the UI's and, when the mission has one, the scene's Outro, which ends it).
        /// </summary>
        void StartOutro()
        {
            // Objective changes are ignored while the outro plays, and the end time is cleared so
            // Update does not start the outro again.
            m_ignoreObjectiveStateChange = true;
            m_missionEndTime = 0.0f;
            HandleMissionStateChanged(EMissionState.ShowOutro);
            Outro outro = UnityEngine.Object.FindObjectOfType<Outro>();
            if (outro != null)
            {
                outro.StartOutro();
                return;
            }
            // With no Outro in the scene the mission ends at once.
            EndOutro();
        }

        /// <summary>
        /// The outro is over: the mission ends.
        /// </summary>
        public void EndOutro()
        {
            // Objective handling is turned back on before the mission ends.
            m_ignoreObjectiveStateChange = false;
            EndMission();
        }

        void PreInitMissionSystem()
        {
            // Resuming first sets the time scale back to 1 before the next mission.
            if (IsPause)
            {
                ResumeGame();
            }
            m_isMissionCompleted = false;
            m_isMissionEnded = false;
            m_isMissionLoaded = false;
            m_ignoreObjectiveStateChange = false;
            m_missionEndTime = 0.0f;
            MissionLoadProgress = 0.0f;
            WaitForRevive = false;
        }


        protected override void OnDestroy()
        {
            // Tears down the mission's UI, loader and logic along with the manager.
            DeInitMissionSystem();
        }
    }
}

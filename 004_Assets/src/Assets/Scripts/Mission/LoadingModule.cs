using System;
using SharedDataLib.Mission;

namespace Assets.Scripts.Mission
{
    /// <summary>
    /// Launches the game's missions by their place in the mission list and follows their loading steps.
    /// </summary>
    public class LoadingModule
    {
        private static LoadingModule s_instance;

        private Action<MissionDesc> m_onMissionLeft;
        private MissionDesc m_mission;
        private MissionManager.MissionStateChangeHandler m_onState;

        public static LoadingModule Instance
        {
            // Created on first access and kept from then on.
            get { return s_instance ?? (s_instance = new LoadingModule()); }
        }

        /// <summary>The step the loading of the mission has reached.</summary>
        public SceneLoader.ELoadingStep CurrentLoadingStep { get; private set; }

        /// <summary>The camera the launched mission starts with.</summary>
        public string StartCamera { get; private set; }

        /// <summary>
        /// Loads the mission of this place in the mission list (_onLoaded once it is in progress); _onMissionLeft is
        /// told once it has ended.
        /// </summary>
        public void LaunchGameMission(int _levelIndex, string _startCamera, Action _onLoaded, Action<MissionDesc> _onMissionLeft, bool _isQuickRestart, bool _skipIntroduction)
        {
            FensaZa.Provider.MissionList.MissionDescExt mission = MissionManager.Instance.MissionList.Find(_m => _m.LevelIndex == _levelIndex);
            // An unknown index logs and returns before anything changes, so the previous launch's
            // callbacks stay in place.
            if (mission == null)
            {
                UnityEngine.Debug.LogError("No mission at " + _levelIndex);
                return;
            }
            StartCamera = _startCamera;
            m_mission = mission;
            m_onMissionLeft = _onMissionLeft;
            MissionManager.MissionStateChangeHandler onState = null;
            // Fires _onLoaded on each InProgress. On Success or Failed it unsubscribes itself, so
            // it reports the mission only once.
            onState = _state =>
            {
                if (_state == global::Mission.EMissionState.InProgress && _onLoaded != null)
                {
                    _onLoaded();
                }
                else if (_state == global::Mission.EMissionState.Success || _state == global::Mission.EMissionState.Failed)
                {
                    MissionManager.Instance.OnMissionStateChanged -= onState;
                    if (m_onMissionLeft != null)
                    {
                        m_onMissionLeft(m_mission);
                    }
                }
            };
            // Runs before the new handler is added, so state changes raised during preparation are
            // not seen by it.
            MissionManager.Instance.PrepareMissionLoad(_isQuickRestart);
            // Drops a previous launch's handler that never saw an end state, so it cannot report
            // this mission.
            if (m_onState != null)
            {
                MissionManager.Instance.OnMissionStateChanged -= m_onState;
            }
            m_onState = onState;
            MissionManager.Instance.OnMissionStateChanged += onState;
            // Removing first keeps exactly one OnStep subscription however many launches run.
            SceneLoader.Instance.OnStep -= OnStep;
            SceneLoader.Instance.OnStep += OnStep;
            SceneLoader.Instance.PrepareScene(mission, _isQuickRestart);
        }

        private void OnStep(SceneLoader.ELoadingStep _step)
        {
            CurrentLoadingStep = _step;
        }
    }
}

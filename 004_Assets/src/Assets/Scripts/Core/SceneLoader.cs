using FensaZa.Communication;
using UnityEngine;

namespace Assets.Scripts.Mission
{
    public class SceneLoader
    {
        public enum ELoadingStep
        {
            LoadingStart,
            LoadingFailed,
            LoadingSucceeded,
            LoadingMissionDone,
            LoadingSceneDone,
            PreInitialize,
            CameraCreated,
            Unload,
            Unloaded,
            AllDone,
            AnimusFullyLoaded
        }

        private enum EMissionLoadSteps
        {
            Started = 0,
            BundlesReceived = 10,
            SceneLoaded = 100
        }

        public delegate void LoadingProgress(int _progress);

        public delegate void LoadingStep(ELoadingStep _step);

        private bool m_bIsRestart;

        public event LoadingStep OnStep = delegate { };

        public event LoadingProgress OnProgress = delegate { };

        public SceneLoader()
        {
        }

        public GameObject Root { get; set; }

        public FensaZa.Provider.MissionList.MissionDescExt CurrentMissionDescription { get; private set; }

        public MissionLoaderProvider.ResultData LoadedMissionData { get; set; }

        public void PrepareScene(SharedDataLib.Mission.MissionDesc _description, bool _isRestart)
        {
        }

        public void LoadScene()
        {
        }

        public void PrepareScene(string _data, bool _isRestart)
        {
        }

        public void OnLevelWasLoaded(string _loadedLevelName)
        {
        }

        void OnLevelLoaded(QueryResult _result, SolraDor.Mission.Loading.SceneLoadingModel _sceneLoading)
        {
        }

        void OnMissionDataLoaded(QueryResult _result, MissionLoaderProvider.ResultData _missionData)
        {
        }

        void SetLoadedMissionData(MissionLoaderProvider.ResultData _missionData)
        {
            LoadedMissionData = _missionData;
        }

        void OnBundlesLoaded(QueryResult _result, FensaZa.Provider.MissionData _missionData)
        {
        }

        void RemoveUIMasksFromMainCamera()
        {
        }
    }
}

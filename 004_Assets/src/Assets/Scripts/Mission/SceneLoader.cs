/*
 * Loads a mission. PrepareScene(description) reads the mission XML from Resources by base name and
 * passes the text to PrepareScene(string), which parses it into a mission tree, stores it, and
 * takes the scene name and description from its MissionRootData component. LoadScene then loads
 * that scene asynchronously, unless the name is empty or already loaded, and OnLevelWasLoaded
 * raises the remaining steps. Progress goes out through OnProgress and steps through OnStep, and
 * the constructor sets the static Instance.
 */
using System.IO;
using System.Xml;
using FensaZa.Communication;
using SharedDataLib.Mission;
using SharedDataLib.Mission.Serialization;
using UnityEngine;

namespace Assets.Scripts.Mission
{
    public class SceneLoader
    {
        /// <summary>
        /// In the code here, steps are raised in this order: LoadingStart, LoadingMission,
        /// LoadingMissionDone, then LoadingSceneDone, LoadingSpawn, Components, PreInitialize,
        /// LoadingSucceeded, AnimusFullyLoaded for Animus missions, and AllDone. LoadingFailed
        /// replaces this sequence on errors.
        /// </summary>
        public enum ELoadingStep
        {
            LoadingStart,
            WaitingAnimus,
            LoadingMission,
            AssetBundle,
            LoadingSpawn,
            Components,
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

        /// <summary>
        /// The values are the percentages sent through OnProgress: 0, then 10 after parsing, then
        /// 100 once the scene is loaded.
        /// </summary>
        private enum EMissionLoadSteps
        {
            Started = 0,
            BundlesReceived = 10,
            SceneLoaded = 100
        }

        public delegate void LoadingProgress(int _progress);

        public delegate void LoadingStep(ELoadingStep _step);

        /// <summary>
        /// Restart flag stored by the latest PrepareScene call.
        /// </summary>
        private bool m_bIsRestart;

        /// <summary>
        /// The empty default delegates let both events be raised without a null check.
        /// </summary>
        public event LoadingStep OnStep = delegate { };

        public event LoadingProgress OnProgress = delegate { };

        /// <summary>
        /// The folder of Resources that holds the mission XML files.
        /// </summary>
        public const string c_MissionResourceFolder = "Missions/";

        /// <summary>
        /// Non-null only while an asynchronous scene load is in progress.
        /// </summary>
        private AsyncOperation m_sceneLoading;

        public SceneLoader()
        {
            // Each new loader becomes the static Instance, replacing any earlier one.
            Instance = this;
        }

        /// <summary>
        /// The scene loader of the mission being loaded or played.
        /// </summary>
        public static SceneLoader Instance { get; private set; }

        /// <summary>
        /// The scene the loaded mission plays in.
        /// </summary>
        public string SceneName { get; private set; }

        public GameObject Root { get; set; }

        /// <summary>
        /// Whether the mission's scene is still loading.
        /// </summary>
        public bool IsLoadingPending
        {
            get { return m_sceneLoading != null && !m_sceneLoading.isDone; }
        }

        public FensaZa.Provider.MissionList.MissionDescExt CurrentMissionDescription { get; private set; }

        public MissionLoaderProvider.ResultData LoadedMissionData { get; set; }

        public void PrepareScene(SharedDataLib.Mission.MissionDesc _description, bool _isRestart)
        {
            // A description that is already a MissionDescExt is kept as it is; a plain one is
            // wrapped.
            CurrentMissionDescription = _description as FensaZa.Provider.MissionList.MissionDescExt ?? new FensaZa.Provider.MissionList.MissionDescExt(_description);
            TextAsset mission = Resources.Load<TextAsset>(c_MissionResourceFolder + _description.BaseName);
            if (mission == null)
            {
                Debug.LogError("No mission XML for " + _description.BaseName);
                // On a missing XML, only LoadingFailed is raised and no progress is reported.
                OnStep(ELoadingStep.LoadingFailed);
                return;
            }
            PrepareScene(mission.text, _isRestart);
        }

        /// <summary>
        /// Loads the scene the prepared mission names.
        /// </summary>
        public void LoadScene()
        {
            // An empty or already loaded scene completes at once by calling OnLevelWasLoaded
            // directly, without any asynchronous work.
            if (string.IsNullOrEmpty(SceneName) || SceneName == Application.loadedLevelName)
            {
                OnLevelWasLoaded(SceneName);
                return;
            }
            // The name is copied into a local variable so the completion reports the scene that
            // was requested.
            string sceneName = SceneName;
            m_sceneLoading = Application.LoadLevelAsync(sceneName);
            m_sceneLoading.completed += delegate { OnLevelWasLoaded(sceneName); };
        }

        /// <summary>
        /// Reads the mission XML _data into the mission tree, then loads its scene.
        /// </summary>
        public void PrepareScene(string _data, bool _isRestart)
        {
            m_bIsRestart = _isRestart;
            OnStep(ELoadingStep.LoadingStart);
            OnProgress((int)EMissionLoadSteps.Started);
            OnStep(ELoadingStep.LoadingMission);
            MissionLoaderProvider.ResultData missionData = new MissionLoaderProvider.ResultData();
            try
            {
                // Only XmlException is caught; any other exception from the reader escapes to the
                // caller.
                using (XmlReader reader = XmlReader.Create(new StringReader(_data)))
                {
                    missionData.MissionTree = MissionSerializerReader.ReadGameObject(reader);
                }
            }
            catch (XmlException _exception)
            {
                Debug.LogError("Mission XML unreadable: " + _exception.Message);
                OnStep(ELoadingStep.LoadingFailed);
                return;
            }
            // The data is stored before the components are scanned, so LoadedMissionData is set
            // even when no root data is found.
            SetLoadedMissionData(missionData);
            foreach (SerializedNodeComponent component in missionData.MissionTree.Components)
            {
                MissionRootData rootData = component.NodeData as MissionRootData;
                if (rootData != null)
                {
                    SceneName = rootData.MissionDesc.Scene;
                    // If several components carry root data, the last one wins. The description is
                    // replaced only when base names differ, so a matching description passed in
                    // earlier is kept.
                    if (CurrentMissionDescription == null || CurrentMissionDescription.BaseName != rootData.MissionDesc.BaseName)
                    {
                        CurrentMissionDescription = new FensaZa.Provider.MissionList.MissionDescExt(rootData.MissionDesc);
                    }
                }
            }
            OnProgress((int)EMissionLoadSteps.BundlesReceived);
            OnStep(ELoadingStep.LoadingMissionDone);
            LoadScene();
        }

        public void OnLevelWasLoaded(string _loadedLevelName)
        {
            // Clearing the operation makes IsLoadingPending false before any step handler runs.
            m_sceneLoading = null;
            OnProgress((int)EMissionLoadSteps.SceneLoaded);
            OnStep(ELoadingStep.LoadingSceneDone);
            OnStep(ELoadingStep.LoadingSpawn);
            OnStep(ELoadingStep.Components);
            OnStep(ELoadingStep.PreInitialize);
            OnStep(ELoadingStep.LoadingSucceeded);
            // AnimusFullyLoaded is raised only for Animus missions, and always before AllDone.
            if (CurrentMissionDescription != null && CurrentMissionDescription.MissionType == AcierProtocol.EMissionType.Animus_EMissionType)
            {
                OnStep(ELoadingStep.AnimusFullyLoaded);
            }
            OnStep(ELoadingStep.AllDone);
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

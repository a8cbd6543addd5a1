using AcierProtocol;
using Assets.Scripts.Mission.Logic;
using UnityEngine;

namespace Assets.Scripts.Mission
{
    public partial class MissionManager
    {
        /// <summary>
        /// Whether LogicMain has been initialized (once, at the first mission).
        /// </summary>
        private static bool s_isLogicInitialized;

        /// <summary>
        /// The id of the player's entity in the mission (InvalidId while there is none).
        /// </summary>
        public static Assets.Scripts.Mission.Logic.EntityId MissionPlayerEntity
        {
            get { return LogicMain.PlayerEntity != null ? LogicMain.PlayerEntity.Id : Assets.Scripts.Mission.Logic.EntityId.InvalidId; }
        }

        /// <summary>
        /// The logic of the loaded mission starts: LogicMain learns the mission type, gets the player (a game object
        /// at the mission's player spawn) and runs, driven each frame by a LogicMainDriver on the mission root.
        /// </summary>
        partial void OnLogicMissionLoaded(MissionLoader _loader)
        {
            // The static flag makes LogicMain.Initialize run once per process, across missions and
            // retries; OnMissionLoad runs for every mission.
            if (!s_isLogicInitialized)
            {
                LogicMain.Initialize();
                s_isLogicInitialized = true;
            }
            // With no MissionMain the mission counts as a plain mission.
            EMissionType missionType = _loader.MissionMain != null ? _loader.MissionMain.GetData().MissionDesc.MissionType : EMissionType.Mission_EMissionType;
            LogicMain.OnMissionLoad(missionType);

            GameObject player = new GameObject("Player");
            MissionPlayerSpawn spawn = _loader.State != null ? _loader.State.MissionPlayerSpawn : null;
            if (spawn != null)
            {
                player.transform.position = spawn.transform.position;
                player.transform.rotation = spawn.transform.rotation;
            }
            if (_loader.Root != null)
            {
                // Passing true keeps the spawn pose while the player moves under the mission root.
                player.transform.SetParent(_loader.Root.transform, true);
            }
            // the player's prefab: its animator, navigation agent and animation controller
            player.AddComponent<Animator>();
            player.AddComponent<NavMeshAgent>();
            player.AddComponent<Assets.Scripts.Animation.AnimationController>();
            // Cleared again in OnLogicMissionUnloaded.
            LevelDesignMission.ActivePlayer = player.AddComponent<LevelDesignActor>();
            // InitPlayer must come before any use of LogicMain.PlayerEntity below, since this code
            // reads the player's entity only after it.
            LogicMain.InitPlayer(player);
            if (spawn != null)
            {
                // the entity takes its game object where it stood: the player stands at the spawn
                LogicMain.PlayerEntity.Position = spawn.transform.position;
                LogicMain.PlayerEntity.Rotation = spawn.transform.rotation;
            }
            // The animation controller is bound to the entity InitPlayer made for this game
            // object.
            player.GetComponent<Assets.Scripts.Animation.AnimationController>().Owner = LogicMain.PlayerEntity;
            LogicMain.OnMissionLoaded();

            if (_loader.Root != null)
            {
                // the mission's NPCs and objects, at their spawn nodes
                foreach (MissionNpcSpawn npcSpawn in _loader.Root.GetComponentsInChildren<MissionNpcSpawn>(true))
                {
                    npcSpawn.Spawn();
                }
                foreach (MissionSpawnObject objectSpawn in _loader.Root.GetComponentsInChildren<MissionSpawnObject>(true))
                {
                    objectSpawn.Spawn();
                }
                foreach (MissionSpawnStaticObject staticObjectSpawn in _loader.Root.GetComponentsInChildren<MissionSpawnStaticObject>(true))
                {
                    staticObjectSpawn.Spawn();
                }
                foreach (Assets.Scripts.Mission.Utilities.MissionNpcFormation formation in _loader.Root.GetComponentsInChildren<Assets.Scripts.Mission.Utilities.MissionNpcFormation>(true))
                {
                    formation.Spawn();
                }
                if (EntityManager.Instance != null)
                {
                    // Runs once all four kinds of spawns are done; it is skipped when there is no
                    // root.
                    EntityManager.Instance.FinalizeEntities();
                }
            }

            if (_loader.Root != null)
            {
                // With no mission root, no driver, camera, input handler or camera controller is
                // set up here.
                _loader.Root.AddComponent<LogicMainDriver>();

                // the mission scene's camera, behind and above the player, and the input handler that reads the touches
                if (UnityEngine.Camera.main == null)
                {
                    GameObject camera = new GameObject("MissionCamera");
                    camera.tag = "MainCamera";
                    camera.AddComponent<UnityEngine.Camera>();
                    camera.transform.position = player.transform.position + new Vector3(0.0f, 12.0f, -10.0f);
                    camera.transform.LookAt(player.transform.position);
                    camera.transform.SetParent(_loader.Root.transform, true);
                }
                _loader.Root.AddComponent<AcierInputHandler>().OnMissionLoaded();

                // the camera controller of the mission's camera; its state follows the player's action
                if (UnityEngine.Camera.main.GetComponent<AcierCameraController>() == null)
                {
                    UnityEngine.Camera.main.gameObject.AddComponent<AcierCameraController>().Initialize();
                }
                CameraStateHelper.Initialize();
            }
        }

        /// <summary>
        /// The logic keeps the time scale it is given each frame: it is stopped while the mission is paused.
        /// </summary>
        partial void OnLogicPauseChanged(bool _isPaused)
        {
            // Resuming always sets 1, not the scale the logic had before the pause.
            LogicMain.GlobalTimeScale = _isPaused ? 0.0f : 1.0f;
        }

        /// <summary>
        /// The logic stops with the mission, whose entities (the player, the spawned NPCs and objects) leave it.
        /// </summary>
        partial void OnLogicMissionUnloaded()
        {
            // Cleared first, since the player's object goes with the mission.
            LevelDesignMission.ActivePlayer = null;
            CameraStateHelper.Reset();
            // Unloading is skipped when the logic is not running.
            if (LogicMain.IsRunning)
            {
                LogicMain.OnMissionUnloaded();
            }
            if (EntityManager.Instance != null)
            {
                EntityManager.Instance.UnregisterEntities();
            }
            MissionLogic.Instance.EntityRoot.Clear();
        }
    }
}

using System;
using System.Collections.Generic;
using Assets.Scripts.Mission.Definitions;
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using Database;
using Mission;
using UnityEngine;
using Object = UnityEngine.Object;
using SharedDataLib.Mission;
using SharedDataLib.Mission.Serialization;
using Assets.Scripts.Mission.UI;
using SolraDor.Mission.Motion;


namespace Assets.Scripts.Mission
{
    /// <summary>
    /// Builds the mission scene from the loaded mission data when the scene loader finishes, and
    /// tears it down on Unload.
    /// </summary>
    public class MissionLoader
    {
        private enum EMissionLoadSteps
        {
            Started = 0,
            ReceivedMission = 70,
            SceneLoaded = 100


        }

        public delegate void MissionChangedDelegate(MissionLoader _sender);
        private MissionChangedDelegate _onMissionLoaded;
        public event MissionChangedDelegate OnMissionLoaded
        {
            add { _onMissionLoaded += value; }
            remove { _onMissionLoaded -= value; }
        }

        public MissionRoot MissionMain { get; private set; }
        public MissionPhase State { get; private set; }

        public GameObject Root { get; private set; }

        /// <summary>
        /// The component type of each kind of mission data node (the mission behaviour that reads it).
        /// </summary>
        private static Dictionary<Type, Type> s_componentTypes;

        public MissionLoader()
        {
            // Without a scene loader at construction, this loader never hears any step and never
            // builds the mission.
            if (SceneLoader.Instance != null)
            {
                SceneLoader.Instance.OnStep += OnSceneLoaderStep;
            }
        }

        public void  OnSceneLoaderStep(SceneLoader.ELoadingStep _step)
        {
            switch (_step)
            {
                case SceneLoader.ELoadingStep.LoadingSceneDone:
                    InitializeMission();
                    break;
                case SceneLoader.ELoadingStep.Unload:
                    Destroy();
                    break;
            }
        }

        /// <summary>
        /// Makes _root a parkour hotspot of the level: a tapped mesh between _start and _end, the off-mesh link
        /// from one to the other and its link data: climbed when the end is higher than a character steps, jumped down
        /// when it is as much lower, passed over at a run otherwise.
        /// </summary>
        public void AddTappedMesh( GameObject _root, GameObject _start, GameObject _end )
        {
            // The box grows by 1 on each axis: a start at (0,0,0) and an end at (4,0,0) give a
            // size of (5,1,1), so a flat link still has a tappable volume.
            Bounds bounds = new Bounds(_start.transform.position, Vector3.zero);
            bounds.Encapsulate(_end.transform.position);
            BoxCollider collider = _root.AddComponent<BoxCollider>();
            // The collider centre is local to _root, so the world centre is converted.
            collider.center = _root.transform.InverseTransformPoint(bounds.center);
            collider.size = bounds.size + Vector3.one;

            TappedMesh tappedMesh = _root.AddComponent<TappedMesh>();
            tappedMesh.Type = TappedMesh.eTriggerType.MoveTo;
            tappedMesh.Data = new TappedMesh.TriggerData { mStart = _start.transform, mEnd = _end.transform };

            OffMeshLink link = _root.AddComponent<OffMeshLink>();
            link.startTransform = _start.transform;
            link.endTransform = _end.transform;

            Assets.Scripts.Mission.Motion.Hotspots.OffMeshLinkComponent linkData = _root.AddComponent<Assets.Scripts.Mission.Motion.Hotspots.OffMeshLinkComponent>();
            float rise = _end.transform.position.y - _start.transform.position.y;
            float step = global::Assets.Scripts.Mission.Motion.ParcourHelper.Acrobatics.MaxLinkHeightDifference;
            // If step were 0.5, a rise of 1 climbs, -1 jumps down and 0.3 passes over; a rise of
            // exactly ±step passes over.
            linkData.LinkType = rise > step ? eLinkType.Climb : rise < -step ? eLinkType.JumpDown : eLinkType.PassOver;
        }

        #region BuildTree

        /// <summary>
        /// Builds the mission tree under _root: a GameObject per node, placed as the node says, carrying the
        /// mission component that reads each of its data nodes.
        /// </summary>
        public static void BuildTree( SerializedNode _serializedNode, GameObject _root )
        {
            _root.name = _serializedNode.name;
            _root.transform.localPosition = new Vector3(_serializedNode.positionx, _serializedNode.positiony, _serializedNode.positionz);
            _root.transform.localEulerAngles = new Vector3(_serializedNode.eulerAnglesx, _serializedNode.eulerAnglesy, _serializedNode.eulerAnglesz);

            // A data node with no matching component type is skipped.
            foreach (SerializedNodeComponent component in _serializedNode.Components)
            {
                Type componentType = FindComponentType(component.DataType);
                if (componentType == null)
                {
                    continue;
                }
                MissionMonoBehaviour missionComponent = (MissionMonoBehaviour)_root.AddComponent(componentType);
                // Each component reads its data as it is added, before any child objects exist.
                missionComponent.OnPostRead(component.NodeData);
            }

            foreach (SerializedNode child in _serializedNode.Children)
            {
                GameObject childObject = new GameObject(child.name);
                // Keeps local placement, so the local position BuildTree sets is relative to the
                // parent.
                childObject.transform.SetParent(_root.transform, false);
                BuildTree(child, childObject);
            }
        }

        private static void BuildTreeReadCompleted( GameObject result )
        {
            // Includes inactive objects. Every entry gets OnDeserialized before any gets
            // OnReadCompleted, so OnReadCompleted sees the whole tree deserialized.
            IMissionBase[] entries = result.GetComponentsInChildren<IMissionBase>(true);
            foreach (IMissionBase entry in entries)
            {
                entry.OnDeserialized();
            }
            foreach (IMissionBase entry in entries)
            {
                entry.OnReadCompleted();
            }
        }

        private static Type FindComponentType( Type _dataType )
        {
            // Filled once, on the first lookup, by scanning this assembly; later lookups only read
            // the dictionary.
            if (s_componentTypes == null)
            {
                s_componentTypes = new Dictionary<Type, Type>();
                foreach (Type type in typeof(MissionLoader).Assembly.GetTypes())
                {
                    if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(MissionMonoBehaviour).IsAssignableFrom(type))
                    {
                        continue;
                    }
                    Type dataType = null;
                    // Takes the data type from the nearest MissionBase<> in the chain of base
                    // classes.
                    for (Type baseType = type.BaseType; baseType != null && dataType == null; baseType = baseType.BaseType)
                    {
                        if (baseType.IsGenericType && baseType.GetGenericTypeDefinition() == typeof(MissionBase<>))
                        {
                            dataType = baseType.GetGenericArguments()[0];
                        }
                    }
                    if (dataType != null)
                    {
                        // If two components share a data type, the one enumerated later by
                        // GetTypes wins.
                        s_componentTypes[dataType] = type;
                    }
                }
            }
            Type componentType;
            s_componentTypes.TryGetValue(_dataType, out componentType);
            return componentType;
        }

        #endregion

        void InitializeMission()
        {
            SceneLoader sceneLoader = SceneLoader.Instance;
            // With no mission data, Root, MissionMain and State stay null and OnMissionLoaded is
            // not raised.
            if (sceneLoader == null || sceneLoader.LoadedMissionData == null || sceneLoader.LoadedMissionData.MissionTree == null)
            {
                return;
            }
            SerializedNode tree = sceneLoader.LoadedMissionData.MissionTree;
            Root = new GameObject(tree.name);
            sceneLoader.Root = Root;
            BuildTree(tree, Root);
            // Runs only once the whole tree exists.
            BuildTreeReadCompleted(Root);
            // Null if the tree root carries no MissionRoot.
            MissionMain = Root.GetComponent<MissionRoot>();

            SetupEnvironment();
            SetupInteractors();

            // Created after the level setup, and before listeners are told the mission is loaded.
            State = new MissionPhase(MissionMain);
            InvokeOnMissionLoaded();
        }

        void InvokeOnMissionLoaded()
        {
            if ( _onMissionLoaded != null )
                _onMissionLoaded( this );
        }

        #region Setups

        /// <summary>
        /// Makes _bench a bench hotspot of the level: its bench component, the tapped mesh that leads the player to
        /// it, and its bench entity, which the bench manager takes up.
        /// </summary>
        void SetupBench( GameObject _bench )
        {
            _bench.AddComponent<Assets.Scripts.Mission.Motion.Hotspots.BenchComponent>();
            _bench.AddComponent<BoxCollider>();
            _bench.AddComponent<TappedMesh>().Type = TappedMesh.eTriggerType.MoveToBench;

            Assets.Scripts.Mission.Logic.Entities.Bench bench = new Assets.Scripts.Mission.Logic.Entities.Bench();
            bench.Position = _bench.transform.position;
            bench.Rotation = _bench.transform.rotation;
            // The entity is added to the logic before its game object wrapper is attached.
            LogicMain.AddEntity(bench);
            bench.AttachGameObject(_bench.AddComponent<Assets.Scripts.Mission.Logic.EntityWrapperComponent>());
        }


        /// <summary>
        /// The mission tree is the level the hotspots are looked up in; the mission is bounded by its objects. Each
        /// child of the "Benches" node becomes a bench; each link under the "OffMeshLinks" node, with its "Start" and
        /// "End" children, becomes a parkour hotspot.
        /// </summary>
        void SetupEnvironment()
        {
            // Set first, because the FindNode lookups below search this root.
            MissionLogic.Instance.LevelRoot.Root = Root;

            // Starting at the root's position makes the root count even when it has no children.
            Bounds bounds = new Bounds(Root.transform.position, Vector3.zero);
            foreach (Transform node in Root.GetComponentsInChildren<Transform>(true))
            {
                bounds.Encapsulate(node.position);
            }
            // Expand adds to the full size: 20 grows each axis by 20, which is 10 past the
            // outermost object on each side.
            bounds.Expand(LevelBoundsMargin);
            BoxCollider missionBounds = Root.AddComponent<BoxCollider>();
            missionBounds.center = Root.transform.InverseTransformPoint(bounds.center);
            missionBounds.size = bounds.size;
            LevelDesignMission.MissionBounded = missionBounds;

            GameObject benches = MissionLogic.Instance.LevelRoot.FindNode(BenchesNodeName);
            // Without a Benches node no bench is set up, and setup goes on.
            for (int i = 0; benches != null && i < benches.transform.childCount; ++i)
            {
                SetupBench(benches.transform.GetChild(i).gameObject);
            }

            GameObject links = MissionLogic.Instance.LevelRoot.FindNode(OffMeshLinksNodeName);
            // Without an OffMeshLinks node the level has no parkour hotspots.
            if (links == null)
            {
                return;
            }
            for (int i = 0; i < links.transform.childCount; ++i)
            {
                Transform link = links.transform.GetChild(i);
                Transform start = link.Find("Start");
                Transform end = link.Find("End");
                // A link missing its Start or End child is skipped.
                if (start != null && end != null)
                {
                    AddTappedMesh(link.gameObject, start.gameObject, end.gameObject);
                }
            }
        }

        /// <summary> The node of the level that holds its benches. </summary>
        private const string BenchesNodeName = "Benches";

        /// <summary> The node of the level that holds its off-mesh links. </summary>
        private const string OffMeshLinksNodeName = "OffMeshLinks";

        /// <summary> How far beyond its outermost objects the mission's bounds reach (m). </summary>
        private const float LevelBoundsMargin = 20.0f;

        /// <summary>
        /// The hotspot managers create the hotspots of the level.
        /// </summary>
        void SetupInteractors()
        {
            Assets.Scripts.Mission.Motion.Hotspots.HotspotService.Instance.Setup();
        }

        #endregion
        public void Destroy()
        {
            if (SceneLoader.Instance != null)
            {
                // Unsubscribing stops later loading steps from reaching this loader.
                SceneLoader.Instance.OnStep -= OnSceneLoaderStep;
            }
            if (State != null)
            {
                // The phase is torn down before the objects it was built on.
                State.Destroy();
                State = null;
            }
            if (Root != null)
            {
                // Object.Destroy takes effect at the end of the frame, so Root is cleared here at
                // once.
                Object.Destroy(Root);
                Root = null;
            }
            MissionMain = null;
            // Runs even when the mission was never built.
            Assets.Scripts.Mission.Motion.Hotspots.HotspotService.Shutdown();
            LevelDesignMission.MissionBounded = null;
        }
    }
}

using System.Collections.Generic;
using Assets.Scripts.Mission.Logic;
using SolraDor.Messenger;
using SolraDor.Utils;
using UnityEngine;

/// <summary>
/// The mission's logic root as the hotspot managers and interpreters see it: the level's scene root, the
/// entities created from the level's objects and the mission's random numbers.
/// </summary>
public class MissionLogic : Singleton<MissionLogic>
{
    #region TYPES

    /// <summary>
    /// The root object of the loaded level.
    /// </summary>
    public class LevelNode
    {
        public GameObject Root { set; get; }

        /// <summary>
        /// The first object under the level root (at any depth) with the given name, or null.
        /// </summary>
        public GameObject FindNode(string _name)
        {
            // With no level root set, every search misses.
            if (Root == null)
            {
                return null;
            }

            Transform node = Find(Root.transform, _name);
            return node != null ? node.gameObject : null;
        }

        /// <summary>
        /// Searches depth-first, a parent before its children and children in order. When two
        /// objects share a name, the one met first in that order wins.
        /// </summary>
        private static Transform Find(Transform _parent, string _name)
        {
            // The root itself can match.
            if (_parent.name == _name)
            {
                return _parent;
            }

            for (int i = 0; i < _parent.childCount; ++i)
            {
                Transform found = Find(_parent.GetChild(i), _name);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// The entities created from the level's objects, by id.
    /// </summary>
    public class EntityContainer
    {
        private readonly Dictionary<EntityId, IEntity> m_entities = new Dictionary<EntityId, IEntity>();

        /// <summary> The ids of the entities. </summary>
        public IEnumerable<EntityId> Entities
        {
            get { return m_entities.Keys; }
        }

        /// <summary>
        /// Creates the entity of a level object from its component (a Unity component on the object, or a logic
        /// component) and registers it; false when the object carries no entity.
        /// </summary>
        public bool CreateGameObject(object _component, out IEntity _entity, bool _activate)
        {
            // Set first so that every false return leaves the out value null.
            _entity = null;

            IComponent logicComponent = _component as IComponent;
            UnityEngine.Component unityComponent = _component as UnityEngine.Component;
            // An object that is both a logic and a Unity component is treated as a logic
            // component.
            if (logicComponent != null)
            {
                _entity = logicComponent.Entity;
            }
            else if (unityComponent != null)
            {
                _entity = unityComponent.GetComponent(typeof(IEntity)) as IEntity;
                // The wrapper is looked up only when no component on the object implements IEntity
                // itself.
                if (_entity == null && unityComponent.GetComponent<EntityWrapperComponent>() != null)
                {
                    // a level object carries its entity through its wrapper
                    _entity = unityComponent.GetComponent<EntityWrapperComponent>().Entity;
                }
            }

            if (_entity == null)
            {
                return false;
            }

            // An entity with an id already present replaces the earlier one without error.
            m_entities[_entity.Id] = _entity;
            if (_activate)
            {
                // When _activate is false, IsActive is left as it was, not set to false.
                _entity.IsActive = true;
            }

            return true;
        }

        public bool FindEntity(EntityId _id, out IEntity _entity)
        {
            return m_entities.TryGetValue(_id, out _entity);
        }

        public IEntity GetEntity(EntityId _id)
        {
            IEntity entity;
            // An unknown id gives null.
            return m_entities.TryGetValue(_id, out entity) ? entity : null;
        }

        /// <summary> Registers an entity made by the mission itself (not from a level object). </summary>
        public void Add(IEntity _entity)
        {
            // Same rule as CreateGameObject: an existing id is replaced.
            m_entities[_entity.Id] = _entity;
        }

        public void Clear()
        {
            m_entities.Clear();
        }
    }

    /// <summary>
    /// The entities an AI pass is asked to process on its next run, out of turn (a newly spawned NPC).
    /// </summary>
    public class AiProcessor
    {
        private readonly List<IEntity> m_demanded = new List<IEntity>();

        /// <summary> Asks for the entity to be processed on the next run. </summary>
        public void DemandProcessing(IEntity _entity)
        {
            // Null is ignored, and an entity asked for twice before a run is kept only once.
            if (_entity != null && !m_demanded.Contains(_entity))
            {
                m_demanded.Add(_entity);
            }
        }

        /// <summary> The entities asked for since the last run; the demands are cleared. </summary>
        public List<IEntity> TakeDemands()
        {
            // Copied before clearing, so the returned list is not changed by demands made while it
            // is processed.
            List<IEntity> demanded = new List<IEntity>(m_demanded);
            m_demanded.Clear();
            return demanded;
        }
    }

    /// <summary>
    /// The mission's AI passes: the situation each NPC is in and what it perceives.
    /// </summary>
    public class MissionAi
    {
        public AiProcessor SituationUpdater { private set; get; }

        public AiProcessor PerceptionCollector { private set; get; }

        public MissionAi()
        {
            SituationUpdater = new AiProcessor();
            PerceptionCollector = new AiProcessor();
        }
    }

    /// <summary>
    /// Hands the player's input on to the mission: intents for the player's character, events for whoever
    /// listens, through the messenger.
    /// </summary>
    public class InputDispatcher
    {
        /// <summary> The layers of the characters a touch may select. </summary>
        public int CharacterLayerMask
        {
            // Built again on every read.
            get { return LayerConfig.CreateLayerMask(PhysicsLayer.ENTITY, PhysicsLayer.NPC_VIRTUEL); }
        }

        /// <summary> The layers a touch goes through without interacting. </summary>
        public int NonInteractibleLayerMask
        {
            get { return LayerConfig.CreateLayerMask(PhysicsLayer.TERRAIN, PhysicsLayer.WALL); }
        }

        /// <summary> Sends an intent to the player's character. </summary>
        public void DispatchIntent(Intent _intent)
        {
            Messenger.Instance.Broadcast(_intent);
        }

        /// <summary> Sends an event raised by the given input dispatcher. </summary>
        public void BroadcastEvent(EventType _event, DispatcherType _dispatcher)
        {
            // The event is changed in place, so listeners see the dispatcher set here.
            _event.Dispatcher = _dispatcher;
            Messenger.Instance.Broadcast(_event);
        }

        /// <summary> Sends an event raised by the local input. </summary>
        public void BroadcastLocalEvent(EventType _event)
        {
            // Local input has no dispatcher of its own, so it is sent as Unknown.
            BroadcastEvent(_event, DispatcherType.Unknown);
        }
    }

    #endregion // TYPES

    #region PROPERTIES

    public LevelNode LevelRoot { private set; get; }

    public EntityContainer EntityRoot { private set; get; }

    /// <summary> The mission's random numbers. </summary>
    public System.Random Random { private set; get; }

    /// <summary> Where the player's input goes. </summary>
    public InputDispatcher Input { private set; get; }

    /// <summary> The mission's AI passes. </summary>
    public MissionAi AI { private set; get; }

    /// <summary> The camera the mission is seen through (the main camera unless one is set). </summary>
    public UnityEngine.Camera CurrentCamera
    {
        set { m_currentCamera = value; }
        // Unity's != treats a destroyed camera as null, so a destroyed camera falls back to the
        // main one. Camera.main is read on each get, so a later main camera is picked up.
        get { return m_currentCamera != null ? m_currentCamera : UnityEngine.Camera.main; }
    }

    private UnityEngine.Camera m_currentCamera;

    #endregion // PROPERTIES

    #region CONSTRUCTION

    public MissionLogic()
    {
        LevelRoot = new LevelNode();
        EntityRoot = new EntityContainer();
        // Unseeded, so the numbers differ from run to run.
        Random = new System.Random();
        Input = new InputDispatcher();
        AI = new MissionAi();
    }

    #endregion // CONSTRUCTION

    /// <summary>
    /// The skills of the mission's player (null while there is none).
    /// </summary>
    public Assets.Scripts.Mission.Logic.Components.Skills CurrentSkill
    {
        // Null while there is no player entity.
        get { return LogicMain.PlayerEntity != null ? LogicMain.PlayerEntity.Skills : null; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using AcierProtocol;
using SharedBaseLib.Core;
using UnityEngine;

#if UNITY_EDITOR
using Assets.Editor;
using ConditionsMetadataInjector = Assets.Scripts.Mission.Logic.StateMachines.Gateway;
#endif

namespace Assets.Scripts.Mission.Logic
{
    public partial class EntityManager : IEntityManager
    {
        public delegate void EntityRegistrationDelegate(IEntity sender);

        public const uint MaximumSize = 2000u;

        private readonly BBList<IEntity> m_entityBucket;
        private readonly BBList<IEntity> m_updateableEntityBucket;
        private readonly BBList<IEntity> m_gameEntityBucket;
        private readonly BBList<IEntity> m_enemyCharacterBucket;
        private readonly BBList<IEntity> m_npcCharacterBucket;
        private readonly BBList<IEntity> m_awareInteractionCharacterBucket;
        private readonly BBList<IEntity>[] m_buckets;
        private readonly FilterInfo[] m_FilterInfos;

        private readonly BBList<EntityId> m_addList;
        private readonly BBList<EntityId> m_removeList;
        private readonly BBHashSet<EntityId> m_removeSet;

        private readonly IEntity[] m_entityAccess;
        public byte[] m_idUsage;
        private BBList<uint> m_freeIds;
        private uint m_maximumId;

        private readonly BBList<IEntityRemovedFromListHandler> m_EntityRemovedFromListHandlers;

        private OctreeDynamic m_Octree;
        private BBList<IOctreeDynamicEntity> m_collectTemp;

        public event EntityRegistrationDelegate OnEntityRegistered;

        public event EntityRegistrationDelegate OnEntityInitialized;

        public event EntityRegistrationDelegate OnEntityUnregistered;

        private bool m_isInitialized;
        private int m_currentTurn;
        private readonly BBList<IEntity> m_deactivatedNpcs = new BBList<IEntity>();

        public EntityManager()
        {
            m_entityBucket = new BBList<IEntity>(new IdComparer(), 64, MaximumSize);
            m_updateableEntityBucket = new BBList<IEntity>(new IdComparer(), 64, MaximumSize);
            m_gameEntityBucket = new BBList<IEntity>(new IdComparer(), 64, MaximumSize);
            m_enemyCharacterBucket = new BBList<IEntity>(new IdComparer(), 16, MaximumSize);
            m_npcCharacterBucket = new BBList<IEntity>(new IdComparer(), 32, MaximumSize);
            m_awareInteractionCharacterBucket = new BBList<IEntity>(new IdComparer(), 16, MaximumSize);
            m_buckets = new[] { m_entityBucket, m_updateableEntityBucket, m_gameEntityBucket, m_enemyCharacterBucket, m_npcCharacterBucket, m_awareInteractionCharacterBucket };
            m_FilterInfos = new FilterInfo[0];
            m_addList = new BBList<EntityId>();
            m_removeList = new BBList<EntityId>();
            m_removeSet = new BBHashSet<EntityId>();
            m_entityAccess = new IEntity[MaximumSize];
            m_idUsage = new byte[MaximumSize];
            m_freeIds = new BBList<uint>();
            m_EntityRemovedFromListHandlers = new BBList<IEntityRemovedFromListHandler>();
        }

        /// <summary>
        /// The turns the manager has run since the mission started
        /// </summary>
        public int CurrentTurn
        {
            get { return m_currentTurn; }
        }

        /// <summary>
        /// The registered entities, in id order
        /// </summary>
        public BBList<IEntity> Entities
        {
            get { return m_entityBucket; }
        }

        /// <summary>
        /// Prepares the manager for a mission (it becomes the mission's manager); entities already added stay
        /// </summary>
        public void Initialize()
        {
            OnMissionLoaded();
            if (m_isInitialized)
            {
                return;
            }
            m_isInitialized = true;
            m_currentTurn = 0;
        }

        /// <summary>
        /// Gives the entity an id and queues it for registration (see <see cref="FinalizeEntities"/>)
        /// </summary>
        public void AddEntity(Entity _entity)
        {
            if (_entity == null || _entity.IsValid && m_entityAccess[_entity.Id.Slot] == _entity)
            {
                return;
            }
            uint slot;
            if (m_freeIds.Count > 0)
            {
                slot = m_freeIds[m_freeIds.Count - 1];
                m_freeIds.RemoveAt(m_freeIds.Count - 1);
            }
            else
            {
                if (m_maximumId + 1 >= MaximumSize)
                {
                    throw new InvalidOperationException("EntityManager: more than " + (MaximumSize - 1) + " entities");
                }
                // slot 0 stays free: it is the invalid id's
                slot = ++m_maximumId;
            }
            m_idUsage[slot]++;
            _entity.Id = new EntityId(slot, m_idUsage[slot]);
            m_entityAccess[slot] = _entity;
            m_addList.Add(_entity.Id);
        }

        /// <summary>
        /// Registers the entities added since the last call: buckets, components sorted and activated, events
        /// </summary>
        public void FinalizeEntities()
        {
            while (m_addList.Count > 0)
            {
                EntityId[] added = m_addList.ToArray();
                m_addList.Clear();
                foreach (EntityId id in added)
                {
                    IEntity entity = GetEntity(id);
                    if (entity == null)
                    {
                        continue;
                    }
                    AddToBuckets(entity);
                    entity.SortComponents();
                    entity.OnRegistered();
                    foreach (IComponent component in entity.LogicComponents)
                    {
                        component.OnActivate();
                        IUpdateableComponent updateable = component as IUpdateableComponent;
                        if (updateable != null)
                        {
                            updateable.IsActive = true;
                        }
                    }
                    InvokeOnEntityRegistered(entity);
                    InvokeOnEntityInitialized(entity);
                }
            }
        }

        /// <summary>
        /// The id of the player's entity (invalid while there is none)
        /// </summary>
        public EntityId PlayerEntityId { get; set; }

        public T TryGetEntity<T>(EntityId _id) where T : class
        {
            return GetEntity(_id) as T;
        }

        /// <summary>
        /// Keeps a despawned NPC aside, inactive, for a later spawn to take again
        /// </summary>
        public void AddDeactivatedNpc(IEntity _entity)
        {
            if (_entity == null || m_deactivatedNpcs.Contains(_entity))
            {
                return;
            }
            _entity.IsActive = false;
            m_deactivatedNpcs.Add(_entity);
        }

        /// <summary>
        /// The registered entity with this id, or null
        /// </summary>
        public IEntity GetEntity(EntityId _id)
        {
            if (_id.Slot == 0 || _id.Slot >= MaximumSize)
            {
                return null;
            }
            IEntity entity = m_entityAccess[_id.Slot];
            return entity != null && entity.Id.Equals(_id) ? entity : null;
        }

        /// <summary>
        /// Registers what was added, frame-updates the active frame-updateable components, then drops what was unregistered
        /// </summary>
        public void UpdateFrame()
        {
            FinalizeEntities();
            float deltaTime = Time.deltaTime;
            foreach (IEntity entity in m_updateableEntityBucket.ToArray())
            {
                if (!entity.IsActive || !entity.IsReadyForUpdate || m_removeSet.Contains(entity.Id))
                {
                    continue;
                }
                foreach (IUpdateableComponent component in entity.UpdateableLogicComponents)
                {
                    IFrameUpdateable frameUpdateable = component as IFrameUpdateable;
                    if (frameUpdateable != null && component.IsActive)
                    {
                        frameUpdateable.DoFrameUpdate(deltaTime);
                    }
                }
            }
            DoHouseKeeping();
        }

        /// <summary>
        /// The entity manager of the loaded mission.
        /// </summary>
        public static EntityManager Instance { get; private set; }

        /// <summary>
        /// The level's camera-relevant objects (walls...), by the physics layer of their game object.
        /// </summary>
        public Dictionary<PhysicsLayer, List<EntityBase>> EntitiesPerPhysicsLayer { get; } = new Dictionary<PhysicsLayer, List<EntityBase>>();

        private void InvokeOnEntityRegistered(IEntity entity)
        {
            if (OnEntityRegistered != null)
            {
                OnEntityRegistered(entity);
            }
        }

        internal void InvokeOnEntityInitialized(IEntity entity)
        {
            if (OnEntityInitialized != null)
            {
                OnEntityInitialized(entity);
            }
        }

        private void InvokeOnEntityUnregistered(IEntity entity)
        {
            if (OnEntityUnregistered != null)
            {
                OnEntityUnregistered(entity);
            }
        }

        public void RegisterHandler(IEntityRemovedFromListHandler _handler)
        {
            if (!m_EntityRemovedFromListHandlers.Contains(_handler))
            {
                m_EntityRemovedFromListHandlers.Add(_handler);
            }
        }

        public void RegisterEntity(Entity _entity)
        {
            AddEntity(_entity);
            FinalizeEntities();
        }

        public void UnregisterEntity(Entity _entity)
        {
            if (_entity != null && GetEntity(_entity.Id) == _entity && m_removeSet.Add(_entity.Id))
            {
                m_removeList.Add(_entity.Id);
            }
        }

        public void UnregisterEntities()
        {
            foreach (IEntity entity in m_entityBucket)
            {
                if (m_removeSet.Add(entity.Id))
                {
                    m_removeList.Add(entity.Id);
                }
            }
            DoHouseKeeping();
            m_isInitialized = false;
        }

        /// <summary>
        /// Drops the entities unregistered since the last call and frees their ids
        /// </summary>
        public void DoHouseKeeping()
        {
            while (m_removeList.Count > 0)
            {
                EntityId[] removed = m_removeList.ToArray();
                m_removeList.Clear();
                foreach (EntityId id in removed)
                {
                    IEntity entity = GetEntity(id);
                    m_removeSet.Remove(id);
                    if (entity == null)
                    {
                        continue;
                    }
                    RemoveFromBuckets(entity);
                    entity.OnUnregistered();
                    m_entityAccess[id.Slot] = null;
                    m_freeIds.Add(id.Slot);
                    InvokeOnEntityUnregistered(entity);
                }
            }
        }

        /// <summary>
        /// Runs one logic turn: the active turn-updateable components whose interval (and offset) falls on this turn
        /// </summary>
        public void UpdateTurn()
        {
            m_currentTurn++;
            foreach (IEntity entity in m_updateableEntityBucket.ToArray())
            {
                if (!entity.IsActive || !entity.IsReadyForUpdate || m_removeSet.Contains(entity.Id))
                {
                    continue;
                }
                foreach (IUpdateableComponent component in entity.UpdateableLogicComponents)
                {
                    ITurnUpdateable turnUpdateable = component as ITurnUpdateable;
                    if (turnUpdateable == null || !component.IsActive)
                    {
                        continue;
                    }
                    int interval = Math.Max(1, turnUpdateable.TurnUpdateIntervalTurns);
                    if ((m_currentTurn + turnUpdateable.TurnUpdateOffsetTurns) % interval == 0)
                    {
                        turnUpdateable.DoTurnUpdate(interval);
                    }
                }
            }
        }

        public void OnMissionLoaded()
        {
            Instance = this;
        }

        private void OnEntityRemovedFromList(IEntity _entity, int _idx)
        {
            foreach (IEntityRemovedFromListHandler handler in m_EntityRemovedFromListHandlers)
            {
                handler.OnEntityRemovedFromList(_entity, _idx);
            }
        }

        private void DoOnBuckets(IEntity _entity, Action<BBList<IEntity>> _action)
        {
            _action(m_entityBucket);
            if (_entity.UpdateableLogicComponents.Count > 0)
            {
                _action(m_updateableEntityBucket);
            }
            if (_entity is IGameEntity)
            {
                _action(m_gameEntityBucket);
            }
            if ((_entity.Type & EType.EnemyCharacter) == EType.EnemyCharacter)
            {
                _action(m_enemyCharacterBucket);
            }
            if ((_entity.Type & EType.NpcCharacter) == EType.NpcCharacter)
            {
                _action(m_npcCharacterBucket);
            }
            if (_entity.EntityStats is Components.ICharacterDetectionStats)
            {
                _action(m_awareInteractionCharacterBucket);
            }
        }

        private void RemoveFromBuckets(IEntity _entity)
        {
            DoOnBuckets(_entity, _bucket =>
            {
                int index = _bucket.IndexOf(_entity);
                if (index >= 0)
                {
                    _bucket.RemoveAt(index);
                    OnEntityRemovedFromList(_entity, index);
                }
            });
        }

        private void AddToBuckets(IEntity _entity)
        {
            DoOnBuckets(_entity, _bucket =>
            {
                if (!_bucket.Contains(_entity))
                {
                    int index = _bucket.BinarySearch(_entity, new IdComparer());
                    _bucket.Insert(index < 0 ? ~index : index, _entity);
                }
            });
        }

        /////////////
        //////////////
        ///  Filters
        private class FilterInfo
        {
            public FilterInfo(IEntityFilter _filter)
            {
                Filter = _filter;
                Bucket = new BBList<IEntity>(new IdComparer(), 10, (uint)MaximumSize);
            }

            public IEntityFilter Filter { private set; get; }

            public BBList<IEntity> Bucket { private set; get; }
        }
    }

}

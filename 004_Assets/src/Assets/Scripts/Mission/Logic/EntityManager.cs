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
    public class EntityManager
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
        }

        internal void InvokeOnEntityInitialized(IEntity entity)
        {
        }

        private void InvokeOnEntityUnregistered(IEntity entity)
        {
        }

        public void RegisterHandler(IEntityRemovedFromListHandler _handler)
        {
        }

        public void RegisterEntity(Entity _entity)
        {
        }

        public void UnregisterEntity(Entity _entity)
        {
        }

        public void UnregisterEntities()
        {
        }

        public void DoHouseKeeping()
        {
        }

        public void UpdateTurn()
        {
        }

        public void OnMissionLoaded()
        {
            Instance = this;
        }

        private void OnEntityRemovedFromList(IEntity _entity, int _idx)
        {
        }

        private void DoOnBuckets(IEntity _entity, Action<BBList<IEntity>> _action)
        {
        }

        private void RemoveFromBuckets(IEntity _entity)
        {
        }

        private void AddToBuckets(IEntity _entity)
        {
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

using System;
using System.Collections.Generic;

using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.UI.Types;
using UnityEngine;

using AcierProtocol;

namespace Assets.Scripts.UI.Ingame.MiniMap
{
    public class UIMiniMapEntities
    {
        public UIMiniMapEntities(GameObject _parent, UnityEngine.Object _iconTemplet, float _visibleSize)
        {
        }

        /// <summary>
        /// The entities of the map under _parent; those clipped at the map's border under _clippedParent.
        /// </summary>
        public UIMiniMapEntities(GameObject _parent, GameObject _clippedParent)
            : this(_parent, null, 0.0f)
        {
            m_goClippedRoot = _clippedParent;
        }

        private GameObject m_goClippedRoot;

        private readonly List<MiniMapEntity> m_entities;
        private readonly float m_visibleSize;
        private GameObject m_goRoot;
        private UnityEngine.Object m_iconTemplet;

        #region ADD/REMOVE ENTITIES FROM THE MINIMAP

        #region MissionEvents
        public void OnMissionLoaded(UIMapData _uiMapData)
        {
        }
        
        public void OnMissionUnload()
        {
        }
        #endregion

        #region Internals

        private void OnEntityMapIconChanged(EntityMapIconChangedEvent _event)
        {
        }

        private MiniMapEntity AddEntity(EntityId _id, GameObject _go, string _type)
        {
            return null;
        }

        private void OnEntityRegistered(EntityRegisteredEvent _event)
        {
        }

        private class MiniMapEntity
        {
            public MiniMapEntity(EntityId _id, Entity _entity, GameEntity _gameEntity, GameObject _go, Transform _transform, Boolean _updateRotation)
            {
            }

            public EntityId ID;
            public GameEntity GameEntity;
            public Entity Entity;
            public GameObject Go;
            public Transform Transform;
            public bool UpdateRotation;

            public readonly List<EntityId> GroupedEntityIds;

            public void SetActive(bool _active)
            {
            }

            private void DemandFrameUpdate(bool _demand)
            {
            }
        }
        #endregion

        #endregion

        #region UPDATE
        public void Update(ref Vector2 _mapSize, ref Vector2 _playerPosition, ref Vector2 _bgSize, float _bgRadius, float _cameraRotation)
        {
        }
        #endregion
    }
}

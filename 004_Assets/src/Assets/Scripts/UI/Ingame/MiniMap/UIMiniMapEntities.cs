using System;
using System.Collections.Generic;

using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.UI.Types;
using UnityEngine;

using AcierProtocol;

namespace Assets.Scripts.UI.Ingame.MiniMap
{
    public class UIMiniMapEntities
    {
        /// <summary>
        /// The map's entity icons go under _parent (made from the template, else plain sprites); the map follows the
        /// logic's entities as it registers them.
        /// </summary>
        public UIMiniMapEntities(GameObject _parent, UnityEngine.Object _iconTemplet, float _visibleSize)
        {
            m_goRoot = _parent;
            m_iconTemplet = _iconTemplet;
            m_visibleSize = _visibleSize;
            m_entities = new List<MiniMapEntity>();
            // Only the constructor adds this listener; after OnMissionUnload this instance
            // registers no more entities.
            SolraDor.Messenger.Messenger.Instance.AddListener<EntityRegisteredEvent>(OnEntityRegistered);
        }

        /// <summary>
        /// The entities of the map under _parent; those clipped at the map's border under _clippedParent.
        /// </summary>
        public UIMiniMapEntities(GameObject _parent, GameObject _clippedParent)
            : this(_parent, null, 0.0f)
        {
            // With no clipped root, clipped icons stay under the main root.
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
        
        /// <summary>
        /// The map stops following the mission's entities and their icons go.
        /// </summary>
        public void OnMissionUnload()
        {
            SolraDor.Messenger.Messenger.Instance.RemoveListener<EntityRegisteredEvent>(OnEntityRegistered);
            // Only the icons are destroyed; the entities' own game objects are left alone.
            foreach (MiniMapEntity entity in m_entities)
            {
                UnityEngine.Object.Destroy(entity.Go);
            }
            m_entities.Clear();
        }
        #endregion

        #region Internals

        private void OnEntityMapIconChanged(EntityMapIconChangedEvent _event)
        {
        }

        /// <summary>
        /// An icon named after its type, under the map, for the entity whose game object is _go.
        /// </summary>
        private MiniMapEntity AddEntity(EntityId _id, GameObject _go, string _type)
        {
            // The template must be a GameObject, or the cast throws InvalidCastException; with no
            // template the icon is an empty game object.
            GameObject icon = m_iconTemplet != null ? (GameObject)UnityEngine.Object.Instantiate(m_iconTemplet) : new GameObject();
            icon.name = _type;
            // Passing false keeps the icon's local position, rotation and scale as made, instead
            // of adjusting them to keep its world placement.
            icon.transform.SetParent(m_goRoot.transform, false);
            // The sprite must exist, because SetSpriteByMapIconType fetches it right after the
            // icon is made.
            if (icon.GetComponent<UISprite>() == null)
            {
                icon.AddComponent<UISprite>();
            }
            IEntity entity = LogicMain.GetEntity(_id);
            // Entity or GameEntity is null when the logic entity is not of that type; only the
            // player's icon turns with its heading.
            MiniMapEntity miniMapEntity = new MiniMapEntity(_id, entity as Entity, entity as GameEntity, icon, _go.transform, _id.Equals(UiMain.Instance.LogicInterface.PlayerId));
            m_entities.Add(miniMapEntity);
            return miniMapEntity;
        }

        /// <summary>
        /// A registered entity that has a map icon (the player has his own) gets its icon; an unregistered one loses it.
        /// </summary>
        private void OnEntityRegistered(EntityRegisteredEvent _event)
        {
            // Looked up first, because it is used both to remove an unregistered entity and to
            // skip a repeated registration.
            MiniMapEntity known = m_entities.Find(_entity => _entity.ID.Equals(_event.EntityId));
            if (!_event.Registered)
            {
                if (known != null)
                {
                    UnityEngine.Object.Destroy(known.Go);
                    m_entities.Remove(known);
                }
                return;
            }
            ILogicInterface logic = UiMain.Instance.LogicInterface;
            EMapIconType type = _event.EntityId.Equals(logic.PlayerId) ? EMapIconType.Player_EMapIconType : logic.GetMapIconType(_event.EntityId);
            GameEntity gameEntity = LogicMain.GetEntity(_event.EntityId) as GameEntity;
            // A repeated registration, an entity with no icon type, or one with no game object
            // gets no icon.
            if (known != null || type == EMapIconType.Invalid_EMapIconType || gameEntity == null || gameEntity.GameObject == null)
            {
                return;
            }
            // Player_EMapIconType names the icon "Player".
            MiniMapEntity miniMapEntity = AddEntity(_event.EntityId, gameEntity.GameObject, type.ToString().Replace("_EMapIconType", string.Empty));
            UIMiniMapUtil.SetSpriteByMapIconType(type, miniMapEntity.Go.GetComponent<UISprite>());
        }

        private class MiniMapEntity
        {
            /// <summary>
            /// The icon _go of the entity, which follows the entity's _transform (and its heading when _updateRotation).
            /// </summary>
            public MiniMapEntity(EntityId _id, Entity _entity, GameEntity _gameEntity, GameObject _go, Transform _transform, Boolean _updateRotation)
            {
                ID = _id;
                Entity = _entity;
                GameEntity = _gameEntity;
                Go = _go;
                Transform = _transform;
                UpdateRotation = _updateRotation;
                GroupedEntityIds = new List<EntityId>();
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
        /// <summary>
        /// Places each icon where its entity stands from the player (the map's centre), _mapSize of the world over
        /// _bgSize of the map, turned with the camera; an icon past the map's radius is held at its border, under
        /// the clipped icons.
        /// </summary>
        public void Update(ref Vector2 _mapSize, ref Vector2 _playerPosition, ref Vector2 _bgSize, float _bgRadius, float _cameraRotation)
        {
            Quaternion rotation = Quaternion.Euler(0.0f, 0.0f, _cameraRotation);
            foreach (MiniMapEntity entity in m_entities)
            {
                Vector3 world = entity.Transform.position;
                // World x and z map to the map's x and y. With _mapSize.x 200, _bgSize.x 100 and
                // an entity 40 units east of the player, x is 20 before rotation.
                Vector3 position = rotation * new Vector3((world.x - _playerPosition.x) / _mapSize.x * _bgSize.x, (world.z - _playerPosition.y) / _mapSize.y * _bgSize.y, 0.0f);
                // With _bgRadius 50, a position (60, 80) has length 100 and is placed at (30, 40)
                // on the border.
                bool clipped = position.magnitude > _bgRadius;
                Transform parent = clipped && m_goClippedRoot != null ? m_goClippedRoot.transform : m_goRoot.transform;
                // The icon is reparented only when it crosses the border, not every frame.
                if (entity.Go.transform.parent != parent)
                {
                    entity.Go.transform.SetParent(parent, false);
                }
                entity.Go.transform.localPosition = clipped ? position.normalized * _bgRadius : position;
                if (entity.UpdateRotation)
                {
                    // Camera rotation minus the entity's yaw makes the icon turn with the map.
                    entity.Go.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, _cameraRotation - entity.Transform.eulerAngles.y);
                }
            }
        }
        #endregion
    }
}

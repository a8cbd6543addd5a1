/*
 * Keeps the minimap's markers for mission nodes: each MiniMapMissionNode pairs one IMissionBase
 * with the game objects that draw it. The behaviour constructor chains to the main one with the
 * behaviour's game object as parent, no icon template and a visible size of 0. Clear goes through
 * OnMissionUnload, so clearing and unloading share one path.
 */
using System;
using System.Collections.Generic;



using Mission;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.MiniMap
{
    public class UIMiniMapMissionNodes
    {
        public UIMiniMapMissionNodes(GameObject _parent, UnityEngine.Object _iconTemplate, float _visibleSize)
        {
        }

        /// <summary>
        /// The mission nodes shown on the behaviour's map.
        /// </summary>
        public UIMiniMapMissionNodes(Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour _behaviour)
            : this(_behaviour.gameObject, null, 0.0f)
        {
        }

        /// <summary>
        /// Takes the mission nodes off the map.
        /// </summary>
        public void Clear()
        {
            // Clearing reuses the unload path rather than having its own teardown.
            OnMissionUnload();
        }

        private readonly List<MiniMapMissionNode> m_missionNodes;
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

        private void OnMissionProgressed()
        {
        }

        private void UpdateMissionNodes()
        {
        }
        #endregion

        /// <summary>
        /// One mission node and the game objects drawn for it. Both are readonly and set once per
        /// node.
        /// </summary>
        private class MiniMapMissionNode
        {
            public readonly List<GameObject> GameObjects;
            public readonly IMissionBase MissionNode;

            public MiniMapMissionNode(IMissionBase _node)
            {
            }

            public void Destroy()
            {
            }
        }
        #endregion

        #region UPDATE
        /// <summary>
        /// Same parameters as the entity layer's Update: the map size in world units, the player's
        /// world x and z, the background size and radius in map units, and the camera rotation in
        /// degrees.
        /// </summary>
        public void Update(ref Vector2 _mapSize, ref Vector2 _playerPosition, ref Vector2 _bgSize, float _bgRadius, float _cameraRotation)
        {
        }
        #endregion
    }
}

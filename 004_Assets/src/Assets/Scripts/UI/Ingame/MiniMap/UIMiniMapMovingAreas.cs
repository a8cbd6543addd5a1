/*
 * Draws a mission's moving areas on the minimap, one MovingArea per area pairing a sprite with its
 * game object, under a root game object; a shader for clipping is kept with them. OnAreasUpdated
 * rebuilds all areas by clearing before creating. Clear goes through OnMissionUnload. The
 * behaviour constructor chains to the main one with the behaviour's game object, no template and a
 * visible size of 0.
 */
using System;
using System.Collections.Generic;

using Assets.Scripts.Mission.UI;
using UnityEngine;

using AcierProtocol;
using Assets.Scripts.Database;

namespace Assets.Scripts.UI.Ingame.MiniMap
{
    public class UIMiniMapMovingAreas
    {
        public UIMiniMapMovingAreas(GameObject _parent, UnityEngine.Object _iconTemplet, float _visibleSize)
        {
        }

        /// <summary>
        /// The moving areas shown on the behaviour's map.
        /// </summary>
        public UIMiniMapMovingAreas(Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour _behaviour)
            : this(_behaviour.gameObject, null, 0.0f)
        {
        }

        /// <summary>
        /// The mission's areas moved or changed: they are drawn again.
        /// </summary>
        public void OnAreasUpdated()
        {
            // Clearing first keeps the old areas from staying on the map beside the newly created
            // ones. Reversing the order would remove the areas just made.
            ClearAreas();
            CreateAreasInternal();
        }

        /// <summary>
        /// Takes the areas off the map.
        /// </summary>
        public void Clear()
        {
            // Clearing shares the unload path.
            OnMissionUnload();
        }

        private readonly List<MovingArea> m_movingAreas;
        private readonly float m_visibleSize;
        private GameObject m_goRoot;
        private UnityEngine.Object m_iconTemplet;
        private Shader m_clippingShader;

        #region ADD/REMOVE AREAS FOM THE MINIMAP

        #region MissionEvents
        public void OnMissionLoaded(UIMapData _uiMapData)
        {
        }

        private void CreateAreasInternal()
        {
        }

        public void OnMissionUnload()
        {
        }
        #endregion

        private void ClearAreas()
        {
        }

        /// <summary>
        /// The sprite and the game object that carries it, kept together so both can be reached for
        /// one area.
        /// </summary>
        private class MovingArea
        {
            public UISprite Sprite;
            public GameObject AreaGameObject;
        }

        #endregion

        #region UPDATE

        /// <summary>
        /// Unlike the entity and mission node layers, this Update takes no camera rotation.
        /// </summary>
        public void Update(ref Vector2 _mapSize, ref Vector2 _playerPosition, ref Vector2 _bgSize, float _bgRadius)
        {
        }

        #region Event Handling

        private void OnAreasChanged()
        {
        }
        #endregion

        #endregion
    }
}

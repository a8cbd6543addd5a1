/*
 * Draws the in-game minimap. It has a background texture and a restricted-area overlay, whose
 * shaders get a rotation and a map UV region, plus entity icons placed by UIMiniMapEntities. Init
 * creates the entity layer and hides the map. OnMissionLoaded adds the mission-node and
 * moving-area layers and shows the map, and OnMissionUnload clears and drops those two layers.
 * UpdateFrame runs each frame: it pushes the material values and hands the mission size, the
 * player position and the background size to the entity layer.
 */
using Assets.Scripts.UI.Ingame.MiniMap;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UIMiniMapBehaviour : UIBaseBehaviour
    {
        private UIMiniMapEntities m_miniMapEntities;
        private UIMiniMapMissionNodes m_miniMapMissionNodes;
        private UIMiniMapMovingAreas m_miniMapMovingAreas;

        public UICustomTexture Background;
        public UICustomTexture RestrictedOverlay;
        public GameObject EntityContainer;
        public GameObject EntityClippedContainer;
        [SerializeField]
        private GameObject m_mapMainContainer;
        /// <summary>
        /// Increased by the delta time on every UpdateFrame. Materials and rotation are written
        /// only once it is above zero, so a negative serialized value such as -0.5 holds them back
        /// for half a second.
        /// </summary>
        public float m_visibleSize;
        private float m_cameraRotation;
        /// <summary>
        /// The rotation is always stored for the entity layer. The background shader gets the
        /// negated value, and only once m_visibleSize is positive.
        /// </summary>
        public float CameraRotation
        {
            set
            {
                m_cameraRotation = value;

                if (m_visibleSize > 0f)
                {
                    Background.material.SetFloat(ShaderProperties.MaterialVarriableNames.Rotation, -value);
                }
            }
        }

        public void Init()
        {
            m_miniMapEntities = new UIMiniMapEntities(EntityContainer, EntityClippedContainer);
            gameObject.SetActive(true);
            m_mapMainContainer.SetActive(false);
        }

        public void OnMissionLoaded()
        {
            m_miniMapMissionNodes = new UIMiniMapMissionNodes(this);
            m_miniMapMovingAreas = new UIMiniMapMovingAreas(this);
            m_mapMainContainer.SetActive(true);
        }

        public void OnAreasChanged()
        {
            // Works only after OnMissionLoaded, which creates the moving-area layer.
            m_miniMapMovingAreas.OnAreasUpdated();
        }

        public void OnMissionUnload()
        {
            if (m_miniMapMissionNodes != null)
            {
                m_miniMapMissionNodes.Clear();
                m_miniMapMissionNodes = null;
            }

            if (m_miniMapMovingAreas != null)
            {
                m_miniMapMovingAreas.Clear();
                m_miniMapMovingAreas = null;
            }

            // The entity layer is not dropped. It lives from Init onward and is reused across
            // mission loads.
            m_miniMapEntities.OnMissionUnload();
            m_mapMainContainer.SetActive(false);
        }

        public void UpdateFrame(float _deltaTime)
        {
            m_visibleSize += _deltaTime;
            if (m_visibleSize > 0)
            {
                Background.material = Background.material;
                RestrictedOverlay.material = RestrictedOverlay.material;

                // Both textures get the full UV region (0,0,1,1) on every frame.
                Vector4 uvObjective = new Vector4(0, 0, 1, 1);
                Vector4 uvRestrictedOverlay = new Vector4(0, 0, 1, 1);

                UpdateMaterialRegion(Background, uvObjective);
                UpdateMaterialRegion(RestrictedOverlay, uvRestrictedOverlay);
            }

            // the entities' icons around the player, the mission's extent over the background
            Bounds mission = LevelDesignMission.MissionBounded.bounds;
            // The mission's extent on the ground plane. For example, bounds 200 wide on X and 300
            // on Z give a mapSize of (200, 300).
            Vector2 mapSize = new Vector2(mission.size.x, mission.size.z);
            Vector3 player = LogicMain.Player.transform.position;
            Vector2 playerPosition = new Vector2(player.x, player.z);
            Vector2 bgSize = Background.localSize;
            // Needs a loaded mission and a player, because the mission bounds and the player's
            // transform are read above. The radius passed is half the background width, so 256
            // wide gives 128.
            m_miniMapEntities.Update(ref mapSize, ref playerPosition, ref bgSize, bgSize.x * 0.5f, m_cameraRotation);
        }

        private void UpdateMaterialRegion(UICustomTexture _texture, Vector4 _mapUV)
        {
            _texture.material.SetVector(ShaderProperties.MaterialVarriableNames.MapUV, _mapUV);
        }

        private void UpdateCameraRotation()
        {
        }
    }
}

using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace SolraDor.Acier
{
    /// <summary>
    /// Base of the hiding-spot interpreters. Subclasses decide what selecting an enemy and killing
    /// from the hotspot do.
    /// </summary>
    public abstract class HotspotInterpreter : IconInterpreter
    {
        private Plane m_dragPlane;
        private int m_rayCastLayer;
        private RaycastHit m_raycastHit;
        private bool m_controllerMoving;
        private bool m_inputLock;

        protected HotspotInterpreter()
        {
        }

        protected abstract bool OnKillFromHotspot(EntityId _id);

        protected abstract void OnSetSelectedEnemy(EnemyCharacter _enemy);

        /// <summary>
        /// A tap of the first finger on a character within the hideout's reach of the player: the character is
        /// selected (an enemy) and killed from the hotspot, which only a player hidden in it can do.
        /// </summary>
        public override void OnUpdate()
        {
            GameObject player = LogicMain.Player;
            Camera camera = MissionLogic.Instance.CurrentCamera;
            if (player == null || camera == null)
            {
                return;
            }
            foreach (Touch touch in Input.touches)
            {
                // the finger is lifted where it tapped, on the plane the player stands on
                m_dragPlane = new Plane(Vector3.up, player.transform.position);
                Ray ray = camera.ScreenPointToRay(touch.position);
                float distance;
                if (touch.fingerId != 0 || touch.phase != TouchPhase.Ended || !m_dragPlane.Raycast(ray, out distance))
                {
                    continue;
                }
                Vector3 tapped = ray.GetPoint(distance);
                IEntity entity;
                Character character = LevelDesignEntities.FindNearestEntity(tapped, out entity) ? entity as Character : null;
                // Both distances are held to HideoutSearchRange. The tap must land near the
                // character, and the character must be near the player.
                if (character == null || character is PlayerCharacter
                    || Vector3.Distance(character.Position, tapped) > LogicConstants.HideoutSearchRange
                    || Vector3.Distance(character.Position, player.transform.position) > LogicConstants.HideoutSearchRange)
                {
                    continue;
                }
                if (character is EnemyCharacter)
                {
                    OnSetSelectedEnemy((EnemyCharacter)character);
                }
                // Any character in range other than the player is passed on, enemy or not. Only
                // enemies are selected first, and the result of the kill is not used.
                OnKillFromHotspot(character.Id);
            }
        }
    }
}

using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace SolraDor.Acier
{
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

        public override void OnUpdate()
        {
        }
    }
}

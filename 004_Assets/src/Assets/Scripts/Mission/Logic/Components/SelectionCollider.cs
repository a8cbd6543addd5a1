/*
 * Turn-updated component holding a capsule collider, a game object entity, readonly distance and
 * scale bounds and a step value. Besides the turn update, it offers a public UpdateColliderRadius.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class SelectionCollider : TurnUpdateableComponent
    {
        private readonly float m_distanceMin;
        private readonly float m_distanceMax;
        private readonly float m_scaleMin;
        private readonly float m_scaleMax;
        private readonly float m_step;

        private GameObjectEntity m_gameobjectEntity;
        private CapsuleCollider m_capsuleCollider;

        public override void OnRegistered()
        {
        }

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
        }

        public override void Detach()
        {
        }

        public override void DoTurnUpdate(int _deltaTurns)
        {
        }

        public void UpdateColliderRadius()
        {
        }
    }
}

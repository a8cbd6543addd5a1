/*
 * Entity component holding a readonly selection provider and target approacher. It offers methods
 * to reevaluate, to update for a target entity id, and to register an interaction reason, plus a
 * private method that takes an enemy character.
 */
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion;
using Assets.Scripts.Mission.Selection;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class AssassinInteraction : Component
    {
        private readonly ISelectionProvider m_SelectionProvider;
        private readonly TargetApproacher s_TargetApproacher;

        public void Reevaluate()
        {
        }

        public void Update(EntityId _targetId)
        {
        }

        private void RegisterConspiciousAction(EInteractionReason _reason)
        {
        }

        private void EnterLetCourtesansSeduce(
            EnemyCharacter _enemy)
        {
        }
    }
}

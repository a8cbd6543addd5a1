using Assets.Scripts.Mission.Audio;
using Assets.Scripts.Mission.Common.Interfaces;
using Assets.Scripts.Mission.Courtesan.Rework;
using Assets.Scripts.Mission.Dynamics.Attraction;
using Assets.Scripts.Mission.Gameplay.Camera;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Enemies;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion;
using Assets.Scripts.Mission.Selection;
using Assets.Scripts.Mission.StateMachine.CameraStates;
using Assets.Scripts.Mission.StateMachine.InputStateMachine;
using Assets.Scripts.Mission.StateMachine.InputStateMachine.InputStates;
using Assets.Scripts.Mission.Stealth;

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

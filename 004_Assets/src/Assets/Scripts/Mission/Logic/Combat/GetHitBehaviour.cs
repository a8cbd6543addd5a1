/*
 * Combat behaviour that reports the GetHit type while active. Like DieBehaviour, it keeps a react
 * animation and a played-animation flag and overrides start, update and animator-state entry.
 * Unlike DieBehaviour, it also overrides End and keeps PlayReactAnimation private.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class GetHitBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.GetHit; }
        }

        private bool m_playedAnimation;
        private IReactAnimation m_reactAnimation;

        public override void Start(params object[] _params)
        {
        }

        public override void End()
        {
        }

        public override void Update()
        {
        }

        private void PlayReactAnimation()
        {
        }

        public override void OnAnimatorStateEntered(
            object _sender,
            AnimatorStateMachine.StateEventArgs _state)
        {
        }
    }
}

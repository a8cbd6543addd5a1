/*
 * Combat behaviour reporting the Parry type; being internal, it can only be named from inside its
 * own assembly. Like the hit and death behaviours, it keeps a react animation and a
 * played-animation flag and overrides start, update, End and animator-state entry. It also adds an
 * OnComboEvent override that receives an AnimatorEvent.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Combat
{
    internal class ParryBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.Parry; }
        }

        private bool m_playedAnimation;
        private IReactAnimation m_reactAnimation;

        public override void Update()
        {
        }

        public override void Start(params object[] _params)
        {
        }

        public override void End()
        {
        }

        public void PlayReactAnimation()
        {
        }

        public override void OnComboEvent(AnimatorEvent _event)
        {
        }

        public override void OnAnimatorStateEntered(
            object _sender,
            AnimatorStateMachine.StateEventArgs _state)
        {
        }
    }
}

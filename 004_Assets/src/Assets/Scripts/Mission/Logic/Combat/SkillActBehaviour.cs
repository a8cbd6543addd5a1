/*
 * Combat behaviour reporting the SkillAct type. Its settings arrive through the nested IParams,
 * which exposes an act animation and a react animation for reading only, with Params as the
 * concrete holder. Besides start and update, it reacts to animator transitions and state entries
 * and takes a CombatReactSkillEffect through OnReactSkillEffectEvent. It keeps a base and a target
 * hit time as floats.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class SkillActBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.SkillAct; }
        }

        /// <summary>
        /// Concrete holder whose getters return its two fields; code written against IParams sees
        /// only those getters.
        /// </summary>
        public class Params : IParams
        {
            private IActAnimation m_actAnimation;

            private IReactAnimation m_reactAnimation;

            public Params()
            {
            }

            public IActAnimation ActAnimation
            {
                get { return m_actAnimation; }
                set { }
            }

            public IReactAnimation ReactAnimation
            {
                get { return m_reactAnimation; }
                set { }
            }
        }

        /// <summary>
        /// Read-only view of the settings, so a behaviour holding an IParams cannot change them
        /// through it.
        /// </summary>
        public interface IParams
        {
            IActAnimation ActAnimation { get; }

            IReactAnimation ReactAnimation { get; }
        }

        private bool m_playedAnimation;
        private float m_baseHitTime;
        private float m_targetHitTime;
        /// <summary>
        /// The settings for the current use, typed as the interface.
        /// </summary>
        private IParams m_skillParams;

        public override void Start(params object[] _params)
        {
        }

        public override void Update()
        {
        }

        public void OnReactSkillEffectEvent(
            CombatReactSkillEffect _effect)
        {
        }

        public override void OnAnimatorTransitionStarted(
            object _sender,
            AnimatorStateMachine.TransitionEventArgs _transition)
        {
        }

        public override void OnAnimatorStateEntered(
            object _sender,
            AnimatorStateMachine.StateEventArgs _state)
        {
        }

        private void PlayAnimation()
        {
        }

        private void AdjustHitPosition()
        {
        }

        private IParams SkillParams
        {
            set { }
        }
    }
}

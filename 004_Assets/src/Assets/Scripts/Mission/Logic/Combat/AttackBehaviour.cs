/*
 * Attack behaviour, reported as ECombatBehaviourType.Attack, that receives animator events through
 * the base class's override hooks. Start first aborts any act or react animation still held from
 * an earlier run and then sets up a standard attack. The animations themselves are handed in
 * through the protected ActAnimation and ReactAnimation setters. Fields track hit timing and
 * distance, whether the animation has played, and a pending retry kind.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class AttackBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.Attack; }
        }

        /// <summary>
        /// Invalid comes first, so a freshly created behaviour's m_tryAgain starts as Invalid.
        /// </summary>
        private enum ETryAgain
        {
            Invalid, // default value
            ReactionStart,
            Hit
        }

        /// <summary>
        /// Static, so one value is shared by every AttackBehaviour instance.
        /// </summary>
        private static int LastComboKillIndex;

        private float m_targetHitTime;
        private float m_targetHitDistance;
        private float m_baseHitTime;
        private ETryAgain m_tryAgain;
        private bool m_playedAnimation;
        private bool m_shouldBeStartingAttack;
        private bool m_didStartKillReaction;
        private IActAnimation m_actAnimation;
        private IReactAnimation m_reactAnimation;

        public override void Start(params object[] _params)
        {
            // Null checks cover a behaviour that has never been given an act or react animation.
            if (m_actAnimation != null)
            {
                m_actAnimation.Abort();
            }

            if (m_reactAnimation != null)
            {
                m_reactAnimation.Abort();
            }

            // Set up only after both aborts, so the new attack does not start with an earlier
            // animation still running.
            SetStandardAttack();
        }

        public override void End()
        {
        }

        public override void Update()
        {
        }

        public override void OnReactionStartEvent(AnimatorEvent _event)
        {
        }

        public override void OnDodgeEvent(AnimatorEvent _event)
        {
        }

        public override void OnHitEvent(AnimatorEvent _event)
        {
        }

        public override void OnParryEvent(AnimatorEvent _event)
        {
        }

        public override void OnComboEvent(AnimatorEvent _event)
        {
        }

        public override void OnAnimatorTransitionStarted(object _sender,
            AnimatorStateMachine.TransitionEventArgs _transition)
        {
        }

        private void Attack(bool _isCombo = false)
        {
        }

        private void PlayAttackAnimation()
        {
        }

        private void AdjustHitPosition()
        {
        }

        private void SetStandardAttack()
        {
        }

        private void UpdateStandardToDodgedAttack()
        {
        }

        private void SetStandardAttackParried()
        {
        }

        private void SetStandardComboKill()
        {
        }

        protected IActAnimation ActAnimation
        {
            set { m_actAnimation = value; }
        }

        protected IReactAnimation ReactAnimation
        {
            set { m_reactAnimation = value; }
        }
    }
}

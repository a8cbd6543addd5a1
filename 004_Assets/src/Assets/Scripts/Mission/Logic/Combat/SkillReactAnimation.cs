/*
 * Data holder for a react animation: seven values, each behind a property that reads and writes
 * its field directly with no checks, plus an Abort method.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Combat
{
    /// <summary>
    /// Implements both ISkillAnimation and IReactAnimation, so the same object can be passed
    /// wherever either is expected, such as the react animation in SkillReactBehaviour's params.
    /// </summary>
    public class ReactAnimation : ISkillAnimation, IReactAnimation
    {
        private Assets.Scripts.Animation.ReactionType m_reaction;
        private Assets.Scripts.Animation.AttackMeleeType m_attackMelee;
        /// <summary>
        /// A second reaction and melee-type pair of the same types as the first, kept in separate
        /// fields so that setting one pair never touches the other.
        /// </summary>
        private Assets.Scripts.Animation.ReactionType m_reactionDie;
        private Assets.Scripts.Animation.AttackMeleeType m_attackMeleeDie;
        /// <summary>
        /// Animator event type held alongside the reaction values and returned unchanged by
        /// ReactionEvent.
        /// </summary>
        private AnimatorEventType m_reactionEvent;
        private Assets.Scripts.Animation.ActionTypeUpperBody m_actionUpperBody;
        /// <summary>
        /// State-machine hash value kept as given; ActAnimation has a field of the same type.
        /// </summary>
        private global::AnimatorStateMachineStatic.StateMachineHashValue m_waitForHash;

        public ReactAnimation()
        {
        }

        public Assets.Scripts.Animation.ReactionType Reaction
        {
            get { return m_reaction; }
            set { m_reaction = value; }
        }

        public Assets.Scripts.Animation.AttackMeleeType AttackMelee
        {
            get { return m_attackMelee; }
            set { m_attackMelee = value; }
        }

        public Assets.Scripts.Animation.ReactionType ReactionDie
        {
            get { return m_reactionDie; }
            set { m_reactionDie = value; }
        }

        public Assets.Scripts.Animation.AttackMeleeType AttackMeleeDie
        {
            get { return m_attackMeleeDie; }
            set { m_attackMeleeDie = value; }
        }

        public AnimatorEventType ReactionEvent
        {
            get { return m_reactionEvent; }
            set { m_reactionEvent = value; }
        }

        public Assets.Scripts.Animation.ActionTypeUpperBody ActionUpperBody
        {
            get { return m_actionUpperBody; }
            set { m_actionUpperBody = value; }
        }

        public global::AnimatorStateMachineStatic.StateMachineHashValue WaitForHash
        {
            get { return m_waitForHash; }
            set { m_waitForHash = value; }
        }

        public void Abort()
        {
        }
    }
}

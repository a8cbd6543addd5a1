using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class ReactAnimation : ISkillAnimation, IReactAnimation
    {
        private Assets.Scripts.Animation.ReactionType m_reaction;
        private Assets.Scripts.Animation.AttackMeleeType m_attackMelee;
        private Assets.Scripts.Animation.ReactionType m_reactionDie;
        private Assets.Scripts.Animation.AttackMeleeType m_attackMeleeDie;
        private AnimatorEventType m_reactionEvent;
        private Assets.Scripts.Animation.ActionTypeUpperBody m_actionUpperBody;
        private global::AnimatorStateMachineStatic.StateMachineHashValue m_waitForHash;

        public ReactAnimation()
        {
        }

        public Assets.Scripts.Animation.ReactionType Reaction
        {
            set { }
        }

        public Assets.Scripts.Animation.AttackMeleeType AttackMelee
        {
            set { }
        }

        public Assets.Scripts.Animation.ReactionType ReactionDie
        {
            set { }
        }

        public Assets.Scripts.Animation.AttackMeleeType AttackMeleeDie
        {
            set { }
        }

        public AnimatorEventType ReactionEvent
        {
            set { }
        }

        public Assets.Scripts.Animation.ActionTypeUpperBody ActionUpperBody
        {
            set { }
        }

        public global::AnimatorStateMachineStatic.StateMachineHashValue WaitForHash
        {
            set { }
        }
    }
}

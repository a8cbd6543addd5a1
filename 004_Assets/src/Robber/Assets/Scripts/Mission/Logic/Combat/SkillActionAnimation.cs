using Assets.Scripts.Animation;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class ActAnimation : ISkillAnimation, IActAnimation
    {
        private Assets.Scripts.Animation.AttackMeleeType m_attackMelee;
        private Assets.Scripts.Animation.ActionTypeUpperBody m_actionUpperBody;
        private global::AnimatorStateMachineStatic.StateMachineHashValue m_waitForHash;

        public ActAnimation()
        {
        }

        public Assets.Scripts.Animation.AttackMeleeType AttackMelee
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

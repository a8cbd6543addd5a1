/*
 * Data holder for an act animation: a melee attack type, an upper-body action type and a
 * state-machine hash value, each exposed through a property that reads or writes its field
 * directly, plus an Abort method.
 */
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
            get { return m_attackMelee; }
            // Setters store the value as given, with no checks or notifications, so a default
            // value is kept like any other.
            set { m_attackMelee = value; }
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

/*
 * Animation choices for a skill: melee attack, upper-body action, and the state hash to wait for.
 */
using Assets.Scripts.Animation;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public interface ISkillAnimation
    {
        AttackMeleeType AttackMelee { get; }

        ActionTypeUpperBody ActionUpperBody { get; }

        AnimatorStateMachineStatic.StateMachineHashValue WaitForHash { get; }
    }
}

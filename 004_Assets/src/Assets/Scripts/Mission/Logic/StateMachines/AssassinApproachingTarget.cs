/*
 * State machine for an assassin character with two states, idle and approaching a target. A new
 * machine starts idle.
 */
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Whether the assassin is approaching a target.
    /// </summary>
    public class AssassinApproachingTarget : StateMachineBase<AssassinCharacter, AssassinApproachingTarget>
    {
        public AssassinApproachingTarget()
        {
            AddState(EStateType.AssassinApproachingTarget_Idle);
            AddState(EStateType.AssassinApproachingTarget_Approaching);
            // The initial state is one of the two states registered just above.
            InitialState = EStateType.AssassinApproachingTarget_Idle;
        }
    }
}

using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic
{
    public static class StateMachineFinishExtensions
    {
        /// <summary>
        /// Ends the state now when the machine is in it: the machine moves at once to the state it scheduled next.
        /// </summary>
        public static void FinishState(this IStateMachine _stateMachine, EStateType _stateType)
        {
            if (_stateMachine == null || _stateMachine.CurrentStateType != _stateType)
            {
                return;
            }
            EStateType next = _stateMachine.ScheduledStateType;
            if (next != EStateType.Invalid && next != _stateType)
            {
                _stateMachine.ChangeStateForced(next);
            }
        }
    }
}

/*
 * Handler signature for state changes, passing the machine and the from and to state types.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public delegate void StateChangedHandler(IStateMachine _stateMachine, EStateType _from, EStateType _to);
}

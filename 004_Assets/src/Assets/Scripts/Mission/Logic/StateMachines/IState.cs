/*
 * Minimal state contract: a state only reports its EStateType.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IState
	{
		EStateType StateType { get; }
	}
}

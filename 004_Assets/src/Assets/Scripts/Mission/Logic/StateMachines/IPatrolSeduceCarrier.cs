using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries a patrol's seduce state machine.
	/// </summary>
	public interface IPatrolSeduceCarrier : IStateMachines
	{
		PatrolSeduce PatrolSeduce { get; }
	}
}

using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries the game logic's main state machine.
	/// </summary>
	public interface IGameMainCarrier : IStateMachines
	{
		GameMain GameMain { get; }
	}
}

using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries the player's alert level state machine.
	/// </summary>
	public interface IPlayerAlertlevelCarrier : IStateMachines
	{
		PlayerAlertLevel PlayerAlertLevel { get; }
	}
}

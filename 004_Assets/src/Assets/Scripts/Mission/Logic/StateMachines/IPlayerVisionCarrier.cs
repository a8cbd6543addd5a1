using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries the player's vision (normal, eagle eye) state machine.
	/// </summary>
	public interface IPlayerVisionCarrier : IStateMachines
	{
		PlayerVision PlayerVision { get; }
	}
}

using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries an assassin's profile (low, high, chase) state machine.
	/// </summary>
	public interface IPlayerProfileCarrier : IStateMachines
	{
		PlayerProfile PlayerProfile { get; }
	}
}

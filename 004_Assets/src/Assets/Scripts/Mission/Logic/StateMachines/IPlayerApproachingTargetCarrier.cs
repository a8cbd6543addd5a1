using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries an assassin's approaching-target state machine.
	/// </summary>
	public interface IPlayerApproachingTargetCarrier : IStateMachines
	{
		AssassinApproachingTarget AssassinApproachingTarget { get; }
	}
}

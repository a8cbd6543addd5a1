using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries an aware character's awareness state machine.
	/// </summary>
	public interface ICharacterAwarenessCarrier : IStateMachines
	{
		CharacterAwareness CharacterAwareness { get; }
	}
}

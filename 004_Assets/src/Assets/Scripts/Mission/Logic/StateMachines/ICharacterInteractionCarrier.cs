using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries an interaction character's offer (interaction) state machine.
	/// </summary>
	public interface ICharacterInteractionCarrier : IStateMachines
	{
		CharacterInteraction CharacterInteraction { get; }
	}
}

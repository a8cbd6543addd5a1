using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries an interaction character's main state machine.
	/// </summary>
	public interface IInteractionCharacterMainCarrier : IStateMachines
	{
		InteractionCharacterMain InteractionCharacterMain { get; }
	}
}

using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries an interactable object's interaction state machine.
	/// </summary>
	public interface IObjectInteractionCarrier : IStateMachines
	{
		ObjectInteraction ObjectInteraction { get; }
	}
}

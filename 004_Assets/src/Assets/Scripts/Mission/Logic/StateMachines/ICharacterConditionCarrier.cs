using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries a character's condition state machine.
	/// </summary>
	public interface ICharacterConditionCarrier : IStateMachines
	{
		CharacterCondition CharacterCondition { get; }
	}
}

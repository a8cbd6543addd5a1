namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries draw-weapon state machines for a ranged weapon.
	/// </summary>
	public interface ICharacterDrawRangedWeaponCarrier : ICharacterDrawWeaponCarrier
	{
	}
}

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries draw-weapon state machines for a melee weapon.
	/// </summary>
	public interface ICharacterDrawMeleeWeaponCarrier : ICharacterDrawWeaponCarrier
	{
	}
}

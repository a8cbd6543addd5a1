using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries a character's draw-weapon state machines, one per weapon.
	/// </summary>
	public interface ICharacterDrawWeaponCarrier : IStateMachines
	{
		CharacterDrawWeaponBase[] CharacterDrawWeapon { get; }
	}
}

/*
 * Abstract state machine for a character's weapon, with sheathed, unsheathed and detached states,
 * starting sheathed.
 */
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Whether a character's weapon is sheathed, drawn or detached.
    /// </summary>
    public abstract class CharacterDrawWeaponBase : StateMachineBase<Character, CharacterDrawWeaponBase>
    {
        /// <summary>
        /// Protected, so it runs only as part of a derived machine's construction.
        /// </summary>
        protected CharacterDrawWeaponBase()
        {
            AddState(EStateType.CharacterDrawWeapon_Sheathed);
            AddState(EStateType.CharacterDrawWeapon_Unsheathed);
            AddState(EStateType.CharacterDrawWeapon_Detached);
            InitialState = EStateType.CharacterDrawWeapon_Sheathed;
        }
    }
}

using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The states of a character's vitality by what they mean for its life.
    /// </summary>
    public static class CharacterStates
    {
        /// <summary>
        /// The character dies: its vitality's dead state
        /// </summary>
        public const EStateType Dying = EStateType.Character_Dead;
    }
}

using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// How the player appears to the NPCs; the position of a flag is a witness reason.
    /// </summary>
    [Flags]
    public enum EShadingConditions : ushort
    {
        NONE = 0,

        /// <summary>
        /// The player behaves conspicuously: a witness suspects the player.
        /// </summary>
        CONSPICUOUS = 1 << (int)EWitnessReason.suspected
    }
}

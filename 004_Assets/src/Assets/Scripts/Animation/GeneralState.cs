// ReSharper disable once CheckNamespace

namespace Assets.Scripts.Animation
{
    /// <summary>
    /// A character can have different general states, for example on a link, dead, having a sword in the hand
    /// </summary>
    public enum GeneralState
    {
        /// <summary>
        /// Invalid is -1, so zero, the default, is Default.
        /// </summary>
        Invalid = -1,

        // The default state
        Default = 0,

        // Character is considered as dead
        Dead = 1,

        // State when character climbs over an obstacle or climbs over a wall
        OnLink = 2,

        //Normal combat (attack/parry/receive hit) mode
        Combat = 3,

        //Used for turning animations in combat 
        Turning = 4,
        HayStack = 5,
        /// <summary>
        /// Value 6 is skipped. Numbers are explicit, so existing values stay fixed.
        /// </summary>
        CombatRangeBow = 7
    }
}

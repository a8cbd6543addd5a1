/*
 * Assassin stats for the UI, with the primary stats first and the secondary stats after them.
 */
namespace Assets.Scripts.Mission.UI.LogicInterface
{
    public enum EAssassinStat
    {
        // Primary Stats
        Health,
        Strength,
        Evasion,
        Precision,
        Incognito,
        ArmorRating,
        /// <summary>
        /// This is a marker, not a stat: its value 6 counts the six primary stats above it.
        /// </summary>
        PrimaryStatCount,
        // Secondary Stats
        Damage,
        Dodge,
        CriticalChances,
        CriticalModifier,
        StealthModifier,
        ArmorBlock,
        Parry,
        Feinting,
        ArmorPiercing
    }
}

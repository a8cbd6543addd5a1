/*
 * Stats class built on InteractionCharacterStats; its static StatsHelpers array starts as null, so
 * readers must check it.
 */
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class AwareInteractionCharacterStats : InteractionCharacterStats,
        ICharacterDetectionStats, IReadonlyStatValueCollection, IStatValueCollection
    {
        public static readonly IStatsHelper[] StatsHelpers = null;
    }
}

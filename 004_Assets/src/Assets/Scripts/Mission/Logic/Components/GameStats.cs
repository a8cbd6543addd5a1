/*
 * Stats for the game entity: EntityStats with its own static StatsHelpers array.
 */
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class GameStats : EntityStats
    {
        public static readonly IStatsHelper[] StatsHelpers;
    }
}

/*
 * Entity stats whose shared StatsHelpers array lists one helper, the estimated turn speed helper.
 */
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Utilities;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class StaticObjectStats : EntityStats
    {
        public static readonly IStatsHelper[] StatsHelpers =
        {
            new EntityStats.EstimatedTurnSpeedHelper()
        };
    }
}

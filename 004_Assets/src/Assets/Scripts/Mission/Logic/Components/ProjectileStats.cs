/*
 * Entity stats whose shared StatsHelpers array is empty, so no stat helper is listed for this
 * type.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Utilities;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class ProjectileStats : EntityStats
    {
        public static readonly IStatsHelper[] StatsHelpers =
        {
        };
    }
}

/*
 * Stats for patrols: an EntityStats type with its own static helper list.
 */
using Assets.Scripts.Mission.Definitions;
using SolraDor.Messenger;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Configurable stats for regular enemies
    /// </summary>
    public class PatrolStats : EntityStats
    {
        /// <summary>
        /// An empty array, so no stats helpers are listed for this type.
        /// </summary>
        public static readonly IStatsHelper[] StatsHelpers = new IStatsHelper[] { };
    }
}

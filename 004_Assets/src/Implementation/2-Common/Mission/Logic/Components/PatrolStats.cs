using Assets.Scripts.Mission.Data;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.Definitions;
using Assets.Scripts.Mission.Logic.Definitions.Filters;
using Assets.Scripts.Mission.Logic.Entities.Options;
using Assets.Scripts.Mission.Logic.MetaData;
using Assets.Scripts.Mission.Logic.Parsing;
using Assets.Scripts.Mission.Logic.Stats.Impl;
using SolraDor.Messenger;
using Assets.Scripts.Mission.Logic.Stats;
using Core.Tracing;
using Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Configurable stats for regular enemies
    /// </summary>
    public class PatrolStats : EntityStats
    {
        public static readonly IStatsHelper[] StatsHelpers = new IStatsHelper[] { };
    }
}

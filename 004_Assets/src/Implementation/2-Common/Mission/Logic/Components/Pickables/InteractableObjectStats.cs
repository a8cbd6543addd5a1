using Assets.Scripts.Mission.Logic.Definitions;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.System;
using Assets.Scripts.Mission.Space;
using Core.Tracing;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    using SharedBaseLib.RTMath;
    using SharedDataLib.Mission.Skills;
    using SolraDor.Messenger;

    using IStatValueCollection = Assets.Scripts.Mission.Logic.Stats.IStatValueCollection;

    using Assets.Scripts.Contract.Tuning.Definition;
    using Assets.Scripts.Mission.Logic.Parsing;

    public class InteractableObjectStats : EntityStats, IInteractionStats
    {
        public static readonly IStatsHelper[] StatsHelpers = new IStatsHelper[] { new InteractionStatsHelper() };
    }
}

using Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Definitions;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Stats.Skills;
using Assets.Scripts.Mission.Logic.System;
using SharedBaseLib.RTMath;
using SharedDataLib.Mission.Skills;

using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.Components
{
    using IStatValueCollection = Assets.Scripts.Mission.Logic.Stats.IStatValueCollection;

    using Assets.Scripts.Contract.Tuning.Definition;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Mission.Logic.Parsing;

    public class InteractionCharacterStats : NpcStats, IInteractionStats
    {
        public new static readonly IStatsHelper[] StatsHelpers = new IStatsHelper[] { new CharacterStatsHelper(), new NpcStatsHelper(), new OwnershipStatsHelper(), new InteractionStatsHelper() };
    }
}

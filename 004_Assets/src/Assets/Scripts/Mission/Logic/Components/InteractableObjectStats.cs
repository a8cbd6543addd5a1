/*
 * Stats for an interactable object: EntityStats implementing IInteractionStats, whose static
 * StatsHelpers array holds a single InteractionStatsHelper.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    using SolraDor.Messenger;

    using IStatValueCollection = Assets.Scripts.Mission.Logic.Stats.IStatValueCollection;


    public class InteractableObjectStats : EntityStats, IInteractionStats
    {
        public static readonly IStatsHelper[] StatsHelpers = new IStatsHelper[] { new InteractionStatsHelper() };
    }
}

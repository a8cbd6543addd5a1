/*
 * NPC stats for characters that can be interacted with. It extends NpcStats and adds
 * IInteractionStats.
 */
using Assets.Scripts.Mission.Logic.Stats;

using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.Components
{
    using IStatValueCollection = Assets.Scripts.Mission.Logic.Stats.IStatValueCollection;

    using Assets.Scripts.Mission.Logic.Entities;

    public class InteractionCharacterStats : NpcStats, IInteractionStats
    {
        /// <summary>
        /// The new keyword hides NpcStats.StatsHelpers. Code reading the field through NpcStats
        /// gets the two-helper array, not this four-helper one with ownership and interaction
        /// helpers added.
        /// </summary>
        public new static readonly IStatsHelper[] StatsHelpers = new IStatsHelper[] { new CharacterStatsHelper(), new NpcStatsHelper(), new OwnershipStatsHelper(), new InteractionStatsHelper() };
    }
}

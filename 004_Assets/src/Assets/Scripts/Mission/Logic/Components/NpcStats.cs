/*
 * Abstract character stats base for NPCs. It keeps a reference to the NPC's Patrol component,
 * readable through Patrol, and has hooks for registration, activation and stat value changes.
 */
using Assets.Scripts.Mission.Logic.Entities;

using SolraDor.Messenger;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.Components
{
    using IStatValueCollection = Assets.Scripts.Mission.Logic.Stats.IStatValueCollection;


    public abstract class NpcStats : CharacterStats
    {
        /// <summary>
        /// The new keyword hides CharacterStats.StatsHelpers. A subclass that needs more helpers
        /// declares its own array, as InteractionCharacterStats does.
        /// </summary>
        public new static readonly IStatsHelper[] StatsHelpers = new IStatsHelper[] { new CharacterStatsHelper(), new NpcStatsHelper() };

        private Components.Patrol m_Patrol;

        public override void OnRegistered()
        {
        }

        public override void OnUnregistered()
        {
        }

        /// <summary>
        /// The private setter has no body; reads return m_Patrol.
        /// </summary>
        public Components.Patrol Patrol { private set {  }
            get {
                return m_Patrol;
            }
        }

        public override void OnActivate()
        {
        }

        protected void OnStatValueChanged(IReadonlyStatValueBase _statValue, object _previousValue)
        {
        }
    }
}

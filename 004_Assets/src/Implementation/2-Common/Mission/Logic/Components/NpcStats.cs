using Assets.Scripts.Mission.Logic.Definitions;
using Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.System;
using Core.Tracing;

using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.Components
{
    using IStatValueCollection = Assets.Scripts.Mission.Logic.Stats.IStatValueCollection;

    using Assets.Scripts.Contract.Tuning.Definition;
    using Assets.Scripts.Mission.Logic.Parsing;
    using Assets.Scripts.Contract.Tuning.IngameOverwrite;

    public abstract class NpcStats : CharacterStats
    {
        public new static readonly IStatsHelper[] StatsHelpers = new IStatsHelper[] { new CharacterStatsHelper(), new NpcStatsHelper() };

        private Entities.Patrol m_Patrol;

        public override void OnRegistered()
        {
        }

        public override void OnUnregistered()
        {
        }

        public Entities.Patrol Patrol { private set {  }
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

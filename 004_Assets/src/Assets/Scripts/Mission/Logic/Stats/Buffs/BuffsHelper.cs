using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Stats.Buffs
{
    /// <summary>
    /// Finds the stats that the buffs of an entity change.
    /// </summary>
    public static class BuffsHelper
    {
        /// <summary>
        /// The stats of a buffed entity, by the value of the stat; those of its entity stats.
        /// </summary>
        private class StatsContainer : IStatsContainer
        {
            private readonly IStatValueCollection m_Stats;

            public StatsContainer(IStatValueCollection _stats)
            {
                m_Stats = _stats;
            }

            public BuffableValue<T> GetValue<T>(StatTypes.EStatType _statType) where T : struct
            {
                return new BuffableValue<T>(m_Stats.GetStatValueBase(_statType));
            }
        }

        /// <summary>
        /// The stats of the entity with the buffs when they hold the stat; false when they don't.
        /// </summary>
        public static bool TryGetStats(Components.Buffs _buffs, EntityId _entityId, StatTypes.EStatType _statType, out IStatsContainer _stats)
        {
            IEntityStatsCarrier carrier = Singletons.Get<IEntityManager>().TryGetEntity<IEntityStatsCarrier>(_entityId);
            if (_buffs == null || carrier == null || carrier.EntityStats == null || !carrier.EntityStats.HasStat(_statType))
            {
                _stats = null;
                return false;
            }
            _stats = new StatsContainer(carrier.EntityStats);
            return true;
        }
    }
}

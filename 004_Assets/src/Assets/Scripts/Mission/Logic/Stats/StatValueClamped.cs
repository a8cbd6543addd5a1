/*
 * Stat value for comparable value types, built on StatValue<T>, that keeps its own reference to
 * the owning StatValueCollection and holds maximum and minimum threshold providers of type T.
 */
using System;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class StatValueClamped<T> : StatValue<T>, IStatValueCollectionCarrier, IReadonlyStatValueBase
        where T : struct, IComparable<T>
    {
        public StatValueClamped(StatTypes.EStatType _statType, StatValueCollection _statValueCollection) : base(_statType, _statValueCollection)
        {
            this.m_StatValueCollection = _statValueCollection;
        }

        readonly StatValueCollection m_StatValueCollection;
        readonly IStatValueThresholdProvider<T> m_MaxValueThresholdProvider;
        readonly IStatValueThresholdProvider<T> m_MinValueThresholdProvider;
    }
}

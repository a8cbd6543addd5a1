/*
 * Stat value built on StatValue<TValue> for any value type; the constructor passes the owning
 * StatValueCollection to the base and also keeps its own reference.
 */
using SolraDor;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class StatValueEventEnabled<TValue> : StatValue<TValue>, IStatValueCollectionCarrier, IReadonlyStatValueBase where TValue : struct
    {
        public StatValueEventEnabled(StatTypes.EStatType _statType, StatValueCollection _statValueCollection) : base(_statType, _statValueCollection)
        {
            this.m_StatValueCollection = _statValueCollection;
        }

        readonly StatValueCollection m_StatValueCollection;
    }
}

using SolraDor;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class StatValueEventEnabled<TValue> : StatValue<TValue>, IStatValueCollectionCarrier, IReadonlyStatValueBase where TValue : struct
    {
        readonly StatValueCollection m_StatValueCollection;
    }
}

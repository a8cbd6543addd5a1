using System.Collections.Generic;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class BuffedReadonlyStatValueCollection
    {
        private readonly IReadonlyStatValueCollection m_StatValueCollection;
        private readonly int m_DefinitionId;
        private readonly BuffedStatsCollectionHandle m_BuffedStatsCollectionHandle;
        private ISuperBuffStats m_SuperBuffStats;

        public BuffedReadonlyStatValueCollection(IReadonlyStatValueCollection _statValueCollection, int _definitionId)
        {
        }

        private class BuffedStatsCollectionHandle : IBuffedStatsCollectionHandle, System.IDisposable
        {
            private readonly Stack<ISuperBuffStats> m_SuperBuffStatsStack;
            private readonly BuffedReadonlyStatValueCollection m_Owner;

            public BuffedStatsCollectionHandle(BuffedReadonlyStatValueCollection _owner)
            {
            }

            public void Dispose()
            {
            }
        }
    }
}

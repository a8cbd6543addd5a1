/*
 * Wraps a read-only stat collection together with a definition id and hands out a single handle
 * for reading it. The handle answers each stat query from the super buff stats on top of its stack
 * when that layer holds the stat, and from the wrapped collection otherwise. The handle is created
 * once in the constructor, so every caller of GetHandle shares it and its stack.
 */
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
            m_StatValueCollection = _statValueCollection;
            m_DefinitionId = _definitionId;
            // Created once here, so every GetHandle call returns the same handle and the same
            // super buff stack.
            m_BuffedStatsCollectionHandle = new BuffedStatsCollectionHandle(this);
        }

        /// <summary>
        /// The handle that reads these stats, with the super buffs on top.
        /// </summary>
        public IBuffedStatsCollectionHandle GetHandle()
        {
            return m_BuffedStatsCollectionHandle;
        }

        private class BuffedStatsCollectionHandle : IBuffedStatsCollectionHandle, System.IDisposable
        {
            /// <summary>
            /// Source only ever looks at the top entry, so lower entries are never read, even for a
            /// stat the top entry lacks.
            /// </summary>
            private readonly Stack<ISuperBuffStats> m_SuperBuffStatsStack;
            private readonly BuffedReadonlyStatValueCollection m_Owner;

            public BuffedStatsCollectionHandle(BuffedReadonlyStatValueCollection _owner)
            {
                m_Owner = _owner;
                m_SuperBuffStatsStack = new Stack<ISuperBuffStats>();
            }

            public BuffedReadonlyStatValueCollection StatValueCollection
            {
                get { return m_Owner; }
            }

            /// <summary>
            /// The super buff stats on top of the stack override the owner's stats they hold.
            /// </summary>
            private IReadonlyStatValueCollection Source(StatTypes.EStatType _statType)
            {
                // The decision is made per stat. Example: if the top layer holds stat A but not
                // stat B, reading A returns the layer's value, while reading B returns the owner's
                // value. With an empty stack, every read goes to the owner.
                if (m_SuperBuffStatsStack.Count > 0 && m_SuperBuffStatsStack.Peek().HasStat(_statType))
                {
                    return m_SuperBuffStatsStack.Peek();
                }
                return m_Owner.m_StatValueCollection;
            }

            public bool Get_bool(StatTypes.EStatType _statType)
            {
                return Source(_statType).Get_bool(_statType);
            }

            public float Get_float(StatTypes.EStatType _statType)
            {
                return Source(_statType).Get_float(_statType);
            }

            public int Get_int(StatTypes.EStatType _statType)
            {
                return Source(_statType).Get_int(_statType);
            }

            public string Get_String(StatTypes.EStatType _statType)
            {
                return Source(_statType).Get_String(_statType);
            }

            public EHidingSpotFlags Get_EHidingSpotFlags(StatTypes.EStatType _statType)
            {
                return Source(_statType).Get_EHidingSpotFlags(_statType);
            }

            public bool HasStat(StatTypes.EStatType _statType)
            {
                // True when the top layer has the stat. Otherwise the owner's answer decides, so a
                // stat missing from both gives false.
                return Source(_statType).HasStat(_statType);
            }

            /// <summary>
            /// Releases nothing and leaves the stack as it is.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}

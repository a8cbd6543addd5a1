/*
 * Holds a buff, the id of the entity it concerns, and a removal flag. Each value is set once by
 * the constructor, and the private setters keep them fixed for listeners.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Stats;
using SolraDor.Utils;

namespace SolraDor.Messenger
{
    /// <summary>
    /// Define an event representing a buff being applied to or removed from an entity.
    /// </summary>
    public class BuffEvent : Message
    {
        //---------------------------------------------------------------------------

        private IBuff m_buff;
        public IBuff Buff { get { return m_buff; }
            private set { m_buff = value; }
        }

        private bool m_removed;
        /// <summary>
        /// True means the constructor got _gotRemoved as true, so the buff came off; false means it
        /// was applied.
        /// </summary>
        public bool Removed { get { return m_removed; }
            private set { m_removed = value; }
        }

        private EntityId m_entity;
        public EntityId Entity
        {
            get
            {
                return m_entity;
            }
            private set
            {
                m_entity = value;
            }
        }

        //---------------------------------------------------------------------------

        public BuffEvent(IBuff _buff, EntityId _entity, bool _gotRemoved)
        {
            Buff = _buff;
            Entity = _entity;
            Removed = _gotRemoved;
        }
    }
}

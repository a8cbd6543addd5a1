/*
 * Holds the NpcCharacter passed to its constructor, and the private setter keeps it from being
 * replaced.
 */
using Assets.Scripts.Mission.Logic.Entities;

namespace SolraDor.Messenger
{
    public sealed class NPCKillEvent : Message
    {
        private NpcCharacter m_logicEntity;
        public NpcCharacter LogicEntity
        {
            get
            {
                return m_logicEntity;
            }
            private set
            {
                m_logicEntity = value;
            }
        }

        public NPCKillEvent( NpcCharacter _entity )
        {
            LogicEntity = _entity;
        }
    }
}

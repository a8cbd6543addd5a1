/*
 * Parkour message naming the OffMeshLinkEntity to use. The link is set in the constructor, and the
 * private setter keeps it fixed.
 */
using Assets.Scripts.Mission.Logic.Entities;

namespace SolraDor.Messenger
{
    [System.Serializable]
    public class UseLinkEvent : ParcourEvent
    {
        public UseLinkEvent(OffMeshLinkEntity _link)
        {
            Link = _link;
        }

        //--------------------------------------------------

        private OffMeshLinkEntity m_link;
        public OffMeshLinkEntity Link
        {
            get
            {
                return m_link;
            }
            private set
            {
                m_link = value;
            }
        }
    }
}

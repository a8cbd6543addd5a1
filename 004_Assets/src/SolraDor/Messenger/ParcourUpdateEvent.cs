/*
 * Base message for parkour updates, tagged Input or Cancel through an UpdateType that only
 * subclasses can set.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
    [System.Serializable]
    public class ParcourUpdateEvent : Message
    {
        public enum EUpdateType
        {
            Input,
            Cancel
        }

        private EUpdateType m_type;
        public EUpdateType UpdateType
        {
            get
            {
                return m_type;
            }
            protected set
            {
                m_type = value;
            }
        }
    }
}

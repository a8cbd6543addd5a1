/*
 * Base message for parkour actions. Its ParcourType has a protected setter, so only subclasses can
 * change it from the default UseLink.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
    [System.Serializable]
    public class ParcourEvent : Message
    {
        public enum ParcourType
        {
            UseLink,
            JumpAnywhere,
            ClimbRebound
        }

        private ParcourType m_type;
        public ParcourType Type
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

        //--------------------------------------------------
    }
}

/*
 * Carries a counter kind and an integer new value, both fixed by the constructor.
 */
namespace SolraDor.Messenger
{
    public class CombatCounterEvent : Message
    {
        public enum EType
        {
            String,
            KillToken,
        }

        private EType m_type;
        public EType Type
        {
            get
            {
                return m_type;
            }
            private set
            {
                m_type = value;
            }
        }

        private int m_iValue;
        public int Value
        {
            get
            {
                return m_iValue;
            }
            private set
            {
                m_iValue = value;
            }
        }

        /// <summary>
        /// _valueNew is stored as given, with no range or sign check.
        /// </summary>
        public CombatCounterEvent( EType _type, int _valueNew )
        {
            Type = _type;
            Value = _valueNew;
        }
    }
}

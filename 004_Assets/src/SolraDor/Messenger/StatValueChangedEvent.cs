using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Stats;
using SolraDor.Utils;

namespace SolraDor.Messenger
{
    /// <summary>
    /// Define an event representing the change of a stat value.
    /// </summary>
    public class StatValueChangedEvent : Message
    {
        private IEntity m_owner;
        public IEntity Owner { get { return m_owner; }
            private set { m_owner = value; }
        }

        private IReadonlyStatValueBase m_statValue;
        public IReadonlyStatValueBase StatValue { get { return m_statValue; }
            private set { m_statValue = value; }
        }

        private object m_previousValue;
        public object PreviousValue {
            get { return m_previousValue; }
            private set { m_previousValue = value; }
        }

        /// <summary> The name of the stat that changed. </summary>
        public string m_statName
        {
            // Null, not an exception, when the event was built without a stat value.
            get { return m_statValue != null ? m_statValue.StatType.ToString() : null; }
        }

        /// <summary> The stat's new value, as a number (0 if it is not one). </summary>
        public float m_newValue
        {
            get
            {
                object value = m_statValue != null ? m_statValue.ValueObject : null;
                // Enums, bools and strings are IConvertible too. An enum gives its underlying
                // number, true gives 1, and a non-numeric string throws FormatException. A stored
                // int 5 reads as 5f.
                return value is System.IConvertible ? System.Convert.ToSingle(value) : 0f;
            }
        }

        /// <summary>
        /// Nothing is checked. The previous value stays boxed as an object, so only m_newValue is
        /// numeric.
        /// </summary>
        public StatValueChangedEvent(IEntity _owner, IReadonlyStatValueBase _statValue, object _previousValue)
        {
            Owner = _owner;
            StatValue = _statValue;
            PreviousValue = _previousValue;
        }
    }
}

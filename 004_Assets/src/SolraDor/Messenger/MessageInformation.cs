/*
 * Pairs a message type with a count of registered listeners. Both are set in the constructor and
 * can't change afterwards, because the setters are private.
 */
using System;

namespace SolraDor.Messenger
{
    public sealed class MessageInformation
    {
        public MessageInformation( Type _type, int _numListeners )
        {
            Type = _type;
            // The count is stored as given, and a zero or negative number is accepted.
            RegisteredListeners = _numListeners;
        }

        //------------------------------------------

        private Type m_type;
        public Type Type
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

        private int m_iListeners;
        public int RegisteredListeners
        {
            get
            {
                return m_iListeners;
            }
            private set
            {
                m_iListeners = value;
            }
        }
    }
}

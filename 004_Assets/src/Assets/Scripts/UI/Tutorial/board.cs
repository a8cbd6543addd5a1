using System;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>
    /// The event board of the tutorial flows: listeners register for an event type and receive each
    /// <see cref="Event"/> of that type that is dispatched.
    /// </summary>
    public class board
    {
        private static board s_instance;

        private readonly Dictionary<Enum, Action<Event>> m_listeners = new Dictionary<Enum, Action<Event>>();

        public static board Instance
        {
            get { return s_instance ?? (s_instance = new board()); }
        }

        public void AddListener(Enum _type, Action<Event> _listener)
        {
            Action<Event> listeners;
            m_listeners.TryGetValue(_type, out listeners);
            m_listeners[_type] = listeners + _listener;
        }

        public void RemoveListener(Enum _type, Action<Event> _listener)
        {
            Action<Event> listeners;
            if (m_listeners.TryGetValue(_type, out listeners))
                m_listeners[_type] = listeners - _listener;
        }

        /// <summary>Hands the event to the listeners of its type.</summary>
        public void Dispatch(Event _event)
        {
            Action<Event> listeners;
            if (_event != null && m_listeners.TryGetValue(_event.Type, out listeners) && listeners != null)
                listeners(_event);
        }
    }
}

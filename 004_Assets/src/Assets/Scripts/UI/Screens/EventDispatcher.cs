/*
 * One shared dispatcher holds an input channel, keyed by event type, and the login screen's
 * events. The type argument T only serves as a key: Dispatch<T> runs the parameterless actions
 * registered under T, in the order they were added.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>The menus' event channels: the input events (by type) and the login screen's events.</summary>
    public class EventDispatcher
    {
        /// <summary>Listeners by event type; Dispatch calls those of the type.</summary>
        public class EventChannel
        {
            private readonly Dictionary<Type, List<Action>> m_listeners = new Dictionary<Type, List<Action>>();

            public void AddListener<T>(Action _listener)
            {
                List<Action> listeners;
                // The list is made when a type is first used. A listener added twice runs twice on
                // each dispatch.
                if (!m_listeners.TryGetValue(typeof(T), out listeners))
                {
                    listeners = new List<Action>();
                    m_listeners[typeof(T)] = listeners;
                }
                listeners.Add(_listener);
            }

            public void RemoveListener<T>(Action _listener)
            {
                List<Action> listeners;
                // List.Remove drops only the first matching entry, so a listener added twice needs
                // two removals. An unknown type or listener is ignored.
                if (m_listeners.TryGetValue(typeof(T), out listeners))
                    listeners.Remove(_listener);
            }

            public void Dispatch<T>()
            {
                List<Action> listeners;
                if (!m_listeners.TryGetValue(typeof(T), out listeners))
                    return;
                // Looping over a copy lets a listener add or remove listeners during the dispatch.
                // Those changes apply from the next Dispatch.
                foreach (Action listener in listeners.ToArray())
                    listener();
            }
        }

        private static readonly EventDispatcher s_instance = new EventDispatcher();

        private readonly EventChannel m_inputManager = new EventChannel();

        private readonly LoginScreenEvents m_loginScreenEvents = new LoginScreenEvents();

        public static EventDispatcher Instance
        {
            get { return s_instance; }
        }

        public EventChannel InputManager
        {
            get { return m_inputManager; }
        }

        public LoginScreenEvents LoginScreenEvents
        {
            get { return m_loginScreenEvents; }
        }
    }
}

using System;
using System.Collections.Generic;

namespace SolraDor.Messenger
{
    /// <summary>
    /// Delivers events of any type to the listeners registered for that type; a listener is removed with its owner.
    /// </summary>
    public partial class EventManager
    {
        /// <summary>
        /// The owner lets RemoveListen drop listeners by who registered them rather than by
        /// handler.
        /// </summary>
        private sealed class Listener
        {
            public Delegate Handler;
            public object Owner;
        }

        private static EventManager s_instance;

        private readonly Dictionary<Type, List<Listener>> m_listeners = new Dictionary<Type, List<Listener>>();

        public static EventManager Instance()
        {
            if (s_instance == null)
            {
                s_instance = new EventManager();
            }
            return s_instance;
        }

        /// <summary> Calls _handler with each event of type T posted from now on. </summary>
        public void AddListen<T>(Action<T> _handler, object _owner)
        {
            List<Listener> listeners;
            if (!m_listeners.TryGetValue(typeof(T), out listeners))
            {
                listeners = new List<Listener>();
                m_listeners.Add(typeof(T), listeners);
            }
            // Duplicates are kept, so the same handler added twice is called twice per event.
            listeners.Add(new Listener { Handler = _handler, Owner = _owner });
        }

        /// <summary> Removes every listener of this owner. </summary>
        public void RemoveListen(object _owner)
        {
            foreach (List<Listener> listeners in m_listeners.Values)
            {
                // Object == compares references, so the owner has to be the very object given to
                // AddListen.
                listeners.RemoveAll(_l => _l.Owner == _owner);
            }
        }

        /// <summary> Hands an event to its listeners (delivered as it is posted). </summary>
        public void QueueEvent<T>(T _event)
        {
            // Delivered at once, not deferred.
            Post(_event);
        }

        /// <summary> Delivers the event to the listeners of its type. </summary>
        public void Post<T>(T _event)
        {
            List<Listener> listeners;
            // Only listeners added for exactly T are called; with none, the event is dropped.
            if (!m_listeners.TryGetValue(typeof(T), out listeners))
            {
                return;
            }
            // Loops over a copy so handlers may add or remove listeners while it runs; such
            // changes take effect from the next post. Handlers under typeof(T) were added as
            // Action<T>, so the cast matches.
            foreach (Listener listener in listeners.ToArray())
            {
                ((Action<T>)listener.Handler)(_event);
            }
        }
    }
}

using System;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    /// <summary>
    /// Hands the events the decryption screen's parts publish (of any type) to the parts that listen for that type.
    /// </summary>
    public class EventAggregator
    {
        private readonly Dictionary<Type, Delegate> m_listeners = new Dictionary<Type, Delegate>();

        public void Listen<T>(Action<T> _listener)
        {
            Delegate listeners;
            m_listeners.TryGetValue(typeof(T), out listeners);
            m_listeners[typeof(T)] = Delegate.Combine(listeners, _listener);
        }

        public void Forget<T>(Action<T> _listener)
        {
            Delegate listeners;
            if (m_listeners.TryGetValue(typeof(T), out listeners))
                m_listeners[typeof(T)] = Delegate.Remove(listeners, _listener);
        }

        public void Publish<T>(T _event)
        {
            Delegate listeners;
            if (m_listeners.TryGetValue(typeof(T), out listeners) && listeners != null)
                ((Action<T>)listeners)(_event);
        }
    }
}

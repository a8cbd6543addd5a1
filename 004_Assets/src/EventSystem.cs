using System;
using System.Collections.Generic;

/// <summary>
/// The mission's event system: the listeners of each kind of event.
/// </summary>
public class EventSystem
{
    private static EventSystem s_instance;

    /// <summary>
    /// The logic turn the mission is in (LogicMain keeps it each turn); events compare their turns with it.
    /// </summary>
    public static int s_Turn;

    private readonly Dictionary<EventType, Delegate> m_listeners = new Dictionary<EventType, Delegate>();

    public static EventSystem Instance
    {
        get
        {
            // Created on first access; nothing here resets it.
            if (s_instance == null)
            {
                s_instance = new EventSystem();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Adds a listener (a method taking the event) to the given kind of event.
    /// </summary>
    public void addListener(EventType _type, Delegate _listener)
    {
        Delegate listeners;
        m_listeners.TryGetValue(_type, out listeners);
        // With no listeners yet, Combine returns _listener alone. Adding the same listener twice
        // makes it run twice. The delegate types must match, or Combine throws.
        m_listeners[_type] = Delegate.Combine(listeners, _listener);
    }

    /// <summary>
    /// Removes a listener from the given kind of event.
    /// </summary>
    public void removeListener(EventType _type, Delegate _listener)
    {
        Delegate listeners;
        if (m_listeners.TryGetValue(_type, out listeners))
        {
            // Remove takes out the last occurrence only. When none is left the key is dropped, so
            // no entry holds a null delegate.
            listeners = Delegate.Remove(listeners, _listener);
            if (listeners == null)
            {
                m_listeners.Remove(_type);
            }
            else
            {
                m_listeners[_type] = listeners;
            }
        }
    }
}

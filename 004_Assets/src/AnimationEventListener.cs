using System;
using UnityEngine;

/// <summary>
/// Receives the events of the animations played on its GameObject (function "OnAnimationEvent" with a string)
/// and hands their string to its listeners.
/// </summary>
public class AnimationEventListener : MonoBehaviour
{
    private Action<string> m_listeners;

    public void AddListener(Action<string> _listener)
    {
        // The listeners form a multicast delegate: one added twice is called twice per event.
        m_listeners += _listener;
    }

    /// <summary>
    /// Called by an animation event.
    /// </summary>
    public void OnAnimationEvent(string _description)
    {
        // With no listener, the event is ignored.
        if (m_listeners != null)
        {
            m_listeners(_description);
        }
    }
}

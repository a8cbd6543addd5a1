using System;
using System.Collections.Generic;

namespace SolraDor.Messenger
{
    /// <summary>
    /// The gameplay's side of the event manager: reusable events, the skill events, numbered events and the
    /// mailboxes of the <see cref="Broadcaster"/>.
    /// </summary>
    public partial class EventManager
    {
        /// <summary>
        /// One instance per type, made on the first Get and never replaced, so every caller shares
        /// and reuses it.
        /// </summary>
        private static readonly Dictionary<Type, object> s_events = new Dictionary<Type, object>();

        private static readonly EventBroadcaster s_broadcaster = new EventBroadcaster();

        /// <summary>
        /// Field initialisers run before this body, so s_broadcaster exists here. Its listener's
        /// owner is the broadcaster, so RemoveListen(Broadcaster) stops skill events reaching the
        /// mailbox.
        /// </summary>
        static EventManager()
        {
            // the skill events wait in their mailbox for the states that read them
            Instance().AddListen<SkillEvent>(_event => s_broadcaster.PostMessage(EventHandle.PlayerSkillEvent, _event), s_broadcaster);
        }

        /// <summary>
        /// The mailboxes of messages.
        /// </summary>
        public static EventBroadcaster Broadcaster
        {
            get { return s_broadcaster; }
        }

        /// <summary>
        /// Called with each skill event posted.
        /// </summary>
        public static event Action<SkillEvent> OnEvent
        {
            // The handler is its own owner, so remove drops the listeners added with it.
            add { Instance().AddListen(value, value); }
            remove
            {
                // Searches the listeners of every event type, not only SkillEvent.
                foreach (List<Listener> listeners in Instance().m_listeners.Values)
                {
                    // Delegate Equals compares target and method, so an equal handler built
                    // separately is removed as well.
                    listeners.RemoveAll(_l => Equals(_l.Owner, value));
                }
            }
        }

        /// <summary>
        /// The reusable event of type <typeparamref name="T"/>.
        /// </summary>
        public static T Get<T>() where T : class, new()
        {
            object gameEvent;
            if (!s_events.TryGetValue(typeof(T), out gameEvent))
            {
                gameEvent = new T();
                s_events.Add(typeof(T), gameEvent);
            }
            return (T)gameEvent;
        }

        /// <summary>
        /// Raises an event under its id (the handle of its kind): it is posted to the listeners of its type.
        /// </summary>
        public static void RaiseEvent<T>(int _eventId, T _event)
        {
            // Listeners are chosen by T alone, so events with different ids but the same type
            // reach the same listeners.
            Instance().Post(_event);
        }
    }
}

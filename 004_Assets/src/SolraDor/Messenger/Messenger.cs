using System.Collections.Generic;
using System;

namespace SolraDor.Messenger
{
    /*! \brief      Manages the event system.

    The Messenger is (and must only be) a singleton. The singleton uses a "initialize in constructor" scheme.
    To use:
        - call AddListener and register a callback function to a certain event.
        - call RemoveListener to unregister the callback.
        - call call Broadcast to notify all listeners of a certain event. Any parameters to the message will be forwarded to the handler.
    **/
    public sealed class Messenger
    {
        /// <summary>
        /// The handler type callers register. Internally each one is wrapped in the non-generic
        /// form below.
        /// </summary>
        public delegate void EventCallback<T>(T _message) where T : IMessage;   //!< Define a generic function type.

        /// <summary>
        /// One non-generic type lets handlers for every message type share a single table keyed by
        /// Type.
        /// </summary>
        private delegate void EventCallback(IMessage _message);                 //!< Define a function type.

        // Event registration lookup.
        private Dictionary<Type, EventCallback> mEventTable;
        /// <summary>
        /// Maps each caller's handler to the wrapper made for it. RemoveListener must subtract that
        /// same wrapper instance, because a new lambda would not match it.
        /// </summary>
        private Dictionary<Delegate, EventCallback> mEventLookup;

        private static LogLevel sLogLevel;

        /// <summary>
        /// Sets the Messenger log level.
        /// </summary>
        public static LogLevel LogLevel
        {
            set
            {
                sLogLevel = value;
            }
        }

        // Only the singleton should access this class.
        private Messenger()
        {
            mEventTable = new Dictionary<Type, EventCallback>();
            mEventLookup = new Dictionary<Delegate, EventCallback>();
        }

        /// <summary>
        /// This will allow us to have a reference to itself, so that we can retrieve its info.
        /// </summary>
        private static Messenger sInstance = null;

        public static Messenger Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new Messenger();
                }
                return sInstance;
            }
        }

        /// <summary>
        /// Drops every registration of every type. Listeners have to add themselves again
        /// afterwards.
        /// </summary>
        public void Clean()
        {
            foreach (var type in mEventTable)
            {
                if (type.Value == null)
                {
                    Log(type.Key.ToString() + " has no callback.");
                    continue;
                }

                Delegate[] delegates = type.Value.GetInvocationList();

                for (int i = 0; i < delegates.Length; ++i)
                {
                    Log(type.Value.ToString() + " has a registered delegate.");
                }
            }

            mEventTable.Clear();
            mEventLookup.Clear();
        }

        /// <summary>
        /// Add a listener for a particular MessageEvent.
        /// </summary>
        /// <typeparam name="T">Anything derived from type IMessage.</typeparam>
        /// <param name="_handler">The function handler to call when the event occurs.</param>
        public void AddListener<T>(EventCallback<T> _handler) where T : IMessage
        {
            Type eventType = typeof(T);
            // The cast holds because Broadcast only calls the entry for the message's exact
            // runtime type, which is typeof(T) here.
            EventCallback internalDelegate = (x) => _handler((T)x);

            if (!mEventTable.ContainsKey(eventType))
            {
                // The null entry lets the += below work, since null plus a delegate gives the
                // delegate.
                mEventTable.Add(eventType, null);
            }

            mEventTable[eventType] += internalDelegate;
            // If the same handler is added twice, the table gets two wrappers but the lookup keeps
            // only the last one. One RemoveListener then takes out only that wrapper.
            mEventLookup[_handler] = internalDelegate;
        }

        /// <summary>
        /// Removes the listener.
        /// </summary>
        /// <typeparam name="T">Anything derived from type IMessage.</typeparam>
        /// <param name="_handler">The handler.</param>
        public void RemoveListener<T>(EventCallback<T> _handler) where T : IMessage
        {
            Type eventType = typeof(T);

            if (!mEventTable.ContainsKey(eventType)) 
            {
                return;
            }

            // Removing a handler that was never added, or was already removed, does nothing.
            if (!mEventLookup.ContainsKey(_handler)) 
            {
                return;
            }

            EventCallback internalDelegate = mEventLookup[_handler];
            mEventTable[eventType] -= internalDelegate;
            // When the last wrapper is gone the key is dropped, so Broadcast takes its no-entry
            // branch.
            if (mEventTable[eventType] == null)
            {
                mEventTable.Remove(eventType);
            }

            mEventLookup.Remove(_handler);
        }

        /// <summary>
        /// Broadcast a message to all listeners of the IMessage's type.
        /// </summary>
        /// <param name="_message">A class derived from type IMessage.</param>
        /// <param name="_mode">Specify how to handle exceptions thrown by callbacks.</param>
        /// <remarks>Each callback will pass the IMessage as its only arguments.</remarks>
        public void Broadcast(IMessage _message, SendMode _mode = SendMode.NoListenerRequired)
        {
            EventCallback del;
			// Lookup uses the exact runtime type. Listeners of a base type or interface are not
			// called.
			if (mEventTable.TryGetValue(_message.GetType(), out del))
			{
				// Iterate through all callbacks and send the message off.
				if (del != null)
				{
					// Handlers run in the order they were added. If one throws, the rest are
					// skipped and the exception reaches the caller. _mode has no effect on this.
					del(_message);
				}
				else
				{
                    if (_mode == SendMode.ListenerRequired)
					    throw new InvalidOperationException(string.Format("MessageEvent of type \"{0}\" has no listeners.", _message.GetType().Name));
				}
			}
            else
            {
                // Only ListenerRequired throws when nobody listens; the default silently drops the
                // message.
                if (_mode == SendMode.ListenerRequired)
                    throw new InvalidOperationException(string.Format("MessageEvent of type \"{0}\" has no listeners.", _message.GetType().Name));
            }
        }

        private void Log(string _msg)
        {
            //! This method is not completly implement since we don't have any way to trace logs.
            //! This was simply  a convenience.
        }

    }
}

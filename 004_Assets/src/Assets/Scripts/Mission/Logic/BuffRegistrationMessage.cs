using System;
using System.Reflection;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// Registers (or unregisters) a callback of the UI for an event the mission's entities send (their buffs, skill
    /// updates, info messages): the callback gets each event of its parameter's type through the messenger.
    /// </summary>
    public class BuffRegistrationMessage
    {
        private static readonly MethodInfo s_addListener = typeof(Messenger).GetMethod("AddListener");
        private static readonly MethodInfo s_removeListener = typeof(Messenger).GetMethod("RemoveListener");

        public BuffRegistrationMessage(string _eventName, Delegate _callback, bool _register = true)
        {
            EventName = _eventName;
            Callback = _callback;
            Register = _register;
        }

        /// <summary>
        /// The name of the entities' event.
        /// </summary>
        public string EventName { get; private set; }

        public Delegate Callback { get; private set; }

        /// <summary>
        /// Whether the callback is registered (else unregistered).
        /// </summary>
        public bool Register { get; private set; }

        /// <summary>
        /// Adds the callback to the messenger's listeners of its event type, or removes it.
        /// </summary>
        public void Apply()
        {
            Type eventType = Callback.Method.GetParameters()[0].ParameterType;
            Type callbackType = typeof(Messenger.EventCallback<>).MakeGenericType(eventType);
            Delegate handler = Delegate.CreateDelegate(callbackType, Callback.Target, Callback.Method);
            MethodInfo listener = (Register ? s_addListener : s_removeListener).MakeGenericMethod(eventType);
            listener.Invoke(Messenger.Instance, new object[] { handler });
        }
    }
}

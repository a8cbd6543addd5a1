using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Static callbacks over the Messenger's messages.
    /// </summary>
    public static class CallbackHelper
    {
        /// <summary>
        /// Called with each stat value change the Messenger broadcasts.
        /// </summary>
        public static event Messenger.EventCallback<StatValueChangedEvent> CallbackStatValueChanged
        {
            add { Messenger.Instance.AddListener(value); }
            remove { Messenger.Instance.RemoveListener(value); }
        }
    }
}

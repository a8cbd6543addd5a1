namespace SolraDor.Messenger
{
    /// <summary>
    /// Dispatches input events to their listeners through the messenger.
    /// </summary>
    public sealed class Dispatcher
    {
        private static Dispatcher s_instance;

        private Dispatcher()
        {
        }

        /// <summary>
        /// Created on the first call, without locking, so call it from a single thread.
        /// </summary>
        public static Dispatcher Instance()
        {
            if (s_instance == null)
            {
                s_instance = new Dispatcher();
            }
            return s_instance;
        }

        /// <summary>
        /// Sends the event to the messenger's listeners of its type.
        /// </summary>
        public void Dispatch<T>(T _event) where T : IMessage
        {
            // The dispatcher keeps no listeners; the messenger delivers the event.
            Messenger.Instance.Broadcast(_event);
        }
    }
}

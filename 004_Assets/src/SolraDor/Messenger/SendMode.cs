namespace SolraDor.Messenger {
    /// <summary>
    /// Enum that describes mode
    /// </summary>
    public enum SendMode {
        /// <summary>
        /// Send failed if no listener
        /// </summary>
        ListenerRequired,

        /// <summary>
        /// Doesn't need listener to send
        /// </summary>
        NoListenerRequired,
    }
}

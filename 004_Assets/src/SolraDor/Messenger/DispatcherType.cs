namespace SolraDor.Messenger {
    /// <summary>
    /// Enum that describes the dispatcher type
    /// </summary>
    public enum DispatcherType {
        /// <summary>
        /// Unknown is 0; Gamepad, Tap and Drag follow as 1, 2 and 3.
        /// </summary>
        Unknown = 0,
        Gamepad,
        Tap,
        Drag,
    }
}

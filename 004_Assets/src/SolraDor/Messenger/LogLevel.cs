namespace SolraDor.Messenger {
    /// <summary>
    /// Enum that describes the log level of the messenger service
    /// </summary>
    public enum LogLevel {
        /// <summary>
        /// No log from the messenger service
        /// </summary>
        Disabled,

        /// <summary>
        /// Only error logs
        /// </summary>
        Errors,

        /// <summary>
        /// All logs from the messenger service
        /// </summary>
        All,
    }
}

namespace SolraDor.Utils
{
    /// <summary>
    /// Broadcasts tagged log messages to one end of the log.
    /// </summary>
    public static class Logger
    {
        public static void BroadcastLog(Log.End _end, string _tag, string _message)
        {
            // The end is written by its ToString, as in "[end][Net] text".
            UnityEngine.Debug.Log("[" + _end + "][" + _tag + "] " + _message);
        }
    }
}

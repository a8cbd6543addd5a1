namespace FensaZa
{
    /// <summary>
    /// The game's socket connections to a game server. This game talks to its server over HTTP only
    /// (NetworkDataStore): it opens no socket, so none is connected and none is to close.
    /// </summary>
    public static class Connections
    {
        /// <summary>
        /// Always false, so anything waiting on a connection sees it as down at once.
        /// </summary>
        public static bool IsConnected(ConnectionBinding _binding)
        {
            return false;
        }

        /// <summary>
        /// Does nothing, because no socket is ever opened.
        /// </summary>
        public static void KillSocket(ConnectionBinding _binding)
        {
        }
    }
}

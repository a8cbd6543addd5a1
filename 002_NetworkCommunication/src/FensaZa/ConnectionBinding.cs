namespace FensaZa
{
    /// <summary>
    /// The socket connections to a game server that a screen can wait for or close.
    /// </summary>
    public enum ConnectionBinding
    {
        /// <summary>
        /// Each value names one connection that Connections can check or close.
        /// </summary>
        GameServerTCP,
        GameServerUDP,
    }
}

namespace FensaZa
{
    /// <summary>
    /// The connections the game keeps to its servers.
    /// </summary>
    public enum ConnectionBinding
    {
        GameServerTCP,
    }
}

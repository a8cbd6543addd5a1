namespace SolraDor.Messenger
{
    /// <summary>
    /// The staff of a mission: who controls a character.
    /// </summary>
    public static class Staff
    {
        public enum ControlType
        {
            /// <summary>
            /// Player is the first member, so an unset ControlType holds Player.
            /// </summary>
            Player,
            AI
        }
    }
}

namespace SolraDor.Messenger
{
    /// <summary>
    /// What the player wants their character to do, sent by the input interpreters.
    /// </summary>
    public abstract class Intent : Message
    {
    }
}

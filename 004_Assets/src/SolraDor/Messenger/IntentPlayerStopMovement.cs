namespace SolraDor.Messenger
{
    /// <summary>
    /// The player stops their character.
    /// </summary>
    public class IntentPlayerStopMovement : Intent
    {
    }
}

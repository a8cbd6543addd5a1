namespace SolraDor.Messenger
{
    /// <summary>
    /// The mailboxes of the <see cref="EventBroadcaster"/>.
    /// </summary>
    public enum EventHandle
    {
        /// <summary>
        /// Each value keys one mailbox; EventManager's static constructor fills PlayerSkillEvent.
        /// </summary>
        PlayerPopFromHideObject,
        PlayerSkillEvent
    }
}

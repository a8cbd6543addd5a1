/// <summary>
/// The idles an NPC is asked to take up by an event (see <see cref="EventType.EventType_SetIdleIdentifier"/>).
/// </summary>
public enum IdleIdentifier
{
    /// <summary>
    /// The only value, so it is also 0, the default of an unset field.
    /// </summary>
    SitBench
}

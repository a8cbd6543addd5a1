using SolraDor.Messenger;

/// <summary>
/// The kinds of event the mission's event systems dispatch; an instance made by <see cref="Create"/> is one
/// event of its kind, sent through the messenger.
/// </summary>
public class EventType : Message
{
    /// <summary> The player's state changed (roaming, combat, hiding...). </summary>
    public static readonly EventType PlayerStateChangeEvent = new EventType("PlayerStateChangeEvent");

    /// <summary> The interactions a click started are to stop. </summary>
    public static readonly EventType EventType_AbortClickInteraction = new EventType("AbortClickInteraction");

    /// <summary> The gamepad asked for a high jump. </summary>
    public static readonly EventType EventType_ControllerHighJump = new EventType("ControllerHighJump");

    private EventType(string _name)
    {
        Name = _name;
    }

    public string Name { private set; get; }

    /// <summary> The input dispatcher that raised the event. </summary>
    public DispatcherType Dispatcher { set; get; }

    /// <summary> A new event of this kind. </summary>
    public EventType Create()
    {
        return new EventType(Name);
    }

    public override string ToString()
    {
        return Name;
    }
}

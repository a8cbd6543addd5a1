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

    /// <summary> An NPC is to take up an idle (sitting on a bench...). </summary>
    public static readonly EventType EventType_SetIdleIdentifier = new EventType("SetIdleIdentifier");

    /// <summary>
    /// Private, so the static fields are the only kinds; single events come from Create, which
    /// copies the kind's Name.
    /// </summary>
    private EventType(string _name)
    {
        Name = _name;
    }

    public string Name { private set; get; }

    /// <summary> The entity the event is about; InvalidId when it is about none. </summary>
    public Assets.Scripts.Mission.Logic.EntityId Entity { private set; get; } = Assets.Scripts.Mission.Logic.EntityId.InvalidId;

    /// <summary> The idle the event asks for. </summary>
    public IdleIdentifier Idle { private set; get; }

    /// <summary> The input dispatcher that raised the event. </summary>
    public DispatcherType Dispatcher { set; get; }

    /// <summary> A new event of this kind. </summary>
    public EventType Create()
    {
        // Entity stays InvalidId and Idle at its default; only the name ties the event to its
        // kind.
        return new EventType(Name);
    }

    /// <summary> A new event of this kind about an entity and the idle it is to take up. </summary>
    public EventType Create(Assets.Scripts.Mission.Logic.EntityId _entity, IdleIdentifier _idle)
    {
        // The initializer may set the private setters because it runs inside the class itself.
        return new EventType(Name) { Entity = _entity, Idle = _idle };
    }

    public override string ToString()
    {
        // Events of one kind print the same, since they share the name.
        return Name;
    }
}

/// <summary>
/// The kinds of event the mission's event system dispatches.
/// </summary>
public class EventType
{
    /// <summary> The player's state changed (roaming, combat, hiding...). </summary>
    public static readonly EventType PlayerStateChangeEvent = new EventType("PlayerStateChangeEvent");

    private EventType(string _name)
    {
        Name = _name;
    }

    public string Name { private set; get; }

    public override string ToString()
    {
        return Name;
    }
}

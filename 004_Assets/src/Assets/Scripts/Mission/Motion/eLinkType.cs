/// <summary>
/// The kind of parkour link (off-mesh link) a character crosses; the animator is told which one it plays.
/// </summary>
public enum eLinkType
{
    None,

    /// <summary> Climbed: the link's end is above its start. </summary>
    Climb,

    /// <summary> Jumped down: the link's end is below its start. </summary>
    JumpDown
}

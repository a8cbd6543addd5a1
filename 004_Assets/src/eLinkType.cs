/// <summary>
/// The kind of parkour link (off-mesh link) a character crosses; the animator is told which one it plays.
/// </summary>
public enum eLinkType
{
    /// <summary>
    /// The enum's default value: no link being crossed.
    /// </summary>
    None,

    /// <summary> Climbed: the link's end is above its start. </summary>
    Climb,

    /// <summary> Jumped down: the link's end is below its start. </summary>
    JumpDown,

    /// <summary> Passed over at a run: the link's ends are at about the same height, an obstacle between them. </summary>
    PassOver
}

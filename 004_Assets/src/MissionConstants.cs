/// <summary>
/// Constants of the characters' movement in a mission.
/// </summary>
public static class MissionConstants
{
    /// <summary>
    /// Run speed, in m/s, of a character of parkour level 2.
    /// </summary>
    public const double BaseSpeedParkourLevel2Run = 4.0;
}

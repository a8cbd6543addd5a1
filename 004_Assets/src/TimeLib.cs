using UnityEngine;

/// <summary>The clocks the screens time their updates by.</summary>
public static class TimeLib
{
    /// <summary>Seconds since the game started, running while it is paused too.</summary>
    public static float Clock
    {
        get { return Time.realtimeSinceStartup; }
    }
}

using UnityEngine;

/// <summary>
/// The player's settings of the controls, kept in the player preferences.
/// </summary>
public class GameSettingsProfile
{
    /// <summary>
    /// The player preferences key. Renaming it makes saved values unreachable.
    /// </summary>
    public const string ControllerReleaseDistanceKey = "ControllerReleaseDistance";

    /// <summary> By default the stick lets go at the edge of its reach. </summary>
    public const float DefaultControllerReleaseDistance = 100f;

    /// <summary>
    /// How far the stick may be pushed before it lets go, in percent of its reach.
    /// </summary>
    public float ControllerReleaseDistance
    {
        // Read on every access, so a value saved under the key takes effect at once. Without one,
        // 100 is returned.
        get { return PlayerPrefs.GetFloat(ControllerReleaseDistanceKey, DefaultControllerReleaseDistance); }
    }
}

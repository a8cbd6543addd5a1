/// <summary>
/// Timings of the mission's presentation, in seconds.
/// </summary>
public static class TimeConfig
{
    /// <summary> Delay before a wall between the camera and the player starts fading out. </summary>
    public const float CAMERA_TO_SEE_THROUGH_DELAY = 0.0f;

    /// <summary> How long a wall takes to fade out when the camera looks through it. </summary>
    public const float CAMERA_TO_SEE_THROUGH_DURATION = 0.3f;

    /// <summary> Delay before a faded wall starts fading back in. </summary>
    public const float CAMERA_DEFAULT_DELAY = 0.2f;

    /// <summary> How long a faded wall takes to fade back in. </summary>
    public const float CAMERA_DEFAULT_DURATION = 0.5f;
}

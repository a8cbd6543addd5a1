/// <summary>
/// Interpolation between two values over time; the camera transitions name its easing functions.
/// </summary>
public static class Interpolate
{
    /// <summary>
    /// The easing functions a transition can follow.
    /// </summary>
    public enum EaseType
    {
        /// <summary>
        /// Linear is 0, the default of an unset field.
        /// </summary>
        Linear,
        EaseInQuad,
        EaseOutQuad,
        EaseInOutQuad,
        EaseInCubic,
        EaseOutCubic,
        EaseInOutCubic,
        EaseInQuart,
        EaseOutQuart,
        EaseInOutQuart,
        EaseInQuint,
        EaseOutQuint,
        EaseInOutQuint,
        EaseInSine,
        EaseOutSine,
        EaseInOutSine,
        EaseInExpo,
        EaseOutExpo,
        EaseInOutExpo,
        EaseInCirc,
        EaseOutCirc,
        EaseInOutCirc
    }
}

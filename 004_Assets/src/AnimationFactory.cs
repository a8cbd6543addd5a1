using UnityEngine;

/// <summary>
/// Animation timings shared by the animators.
/// </summary>
public static class AnimationFactory
{
    /// <summary>
    /// Fade time, in seconds, when no clip plays.
    /// </summary>
    public const float DefaultTransitionTime = 0.25f;

    /// <summary>
    /// The time, in seconds, to fade out of the given clip (of the given length in seconds): the default fade time,
    /// but never more than a quarter of the clip.
    /// </summary>
    public static float GetTransitionTimeFromTo(AnimationClip _from, int _length)
    {
        // A missing clip or a length of zero or less gives the default fade.
        if (_from == null || _length <= 0)
        {
            return DefaultTransitionTime;
        }
        // A length of 1 gives Min(0.25, 0.25) = 0.25. A length of 4 gives Min(0.25, 1) = 0.25.
        return Mathf.Min(DefaultTransitionTime, _length * 0.25f);
    }
}

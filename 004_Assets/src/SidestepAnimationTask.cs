/// <summary>
/// Tuning of the sidestep animation task.
/// </summary>
public static class SidestepAnimationTask
{
    /// <summary>
    /// The farthest a sidestep takes the character, in metres.
    /// </summary>
    public static float DistanceMax = 3f;
}

/// <summary>
/// Who decides whether the animator applies root motion while a state machine instance is active.
/// </summary>
public enum ApplyRootMotionValue
{
    /// <summary>The state that runs sets it.</summary>
    State,
    /// <summary>The animator applies root motion.</summary>
    Animator,
    /// <summary>The animator applies no root motion.</summary>
    None
}

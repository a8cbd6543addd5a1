/// <summary>
/// A plain animation state: it plays its animation in the task's state machine and has no logic of its own.
/// </summary>
public class AnimationStateVanilla : AnimationStateBase
{
    public AnimationStateVanilla()
    {
    }

    /// <summary>
    /// Stores the given name as the animation this state plays.
    /// </summary>
    public AnimationStateVanilla(string _animName)
    {
        AnimName = _animName;
    }
}

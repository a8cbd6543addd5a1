/// <summary>
/// A plain animation state that its task leaves on its own; it starts from the body pose the task's character has.
/// </summary>
public class AnimationStateVanillaAutoExit : AnimationStateVanilla
{
    private bool m_ImportBodySnapshot;

    public AnimationStateVanillaAutoExit()
    {
    }

    /// <summary>
    /// The base constructor stores the animation name.
    /// </summary>
    public AnimationStateVanillaAutoExit(string _animName)
        : base(_animName)
    {
    }

    /// <summary>
    /// True once the body snapshot of the task's character was imported.
    /// </summary>
    public bool ImportBodySnapshot
    {
        get { return m_ImportBodySnapshot; }
    }

    /// <summary>
    /// Takes the current body pose of the task's character as this state's snapshot.
    /// </summary>
    public void SetImportBodySnapshot(AnimationTaskBase _task)
    {
        // The snapshot is taken before the flag is set, so if taking it throws, ImportBodySnapshot
        // stays false.
        SynchronizeCurrentBodySnapShot(_task);
        m_ImportBodySnapshot = true;
    }
}

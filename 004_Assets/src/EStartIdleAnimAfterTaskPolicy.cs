/// <summary>
/// Whether to start an idle animation after a task: don't care (0), no, or yes.
/// </summary>
public enum EStartIdleAnimAfterTaskPolicy
{
    DontCare = 0,
    No,
    Yes
}

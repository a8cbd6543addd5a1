public abstract class AnimationTaskHideoutIdleBase : AnimationTaskBase
{
    /// <summary>
    /// The parameters of a hideout idle task: its task type only.
    /// </summary>
    public class Parameters : AnimationTaskParameters
    {
    }

    /// <summary>
    /// TaskType returns this field, which is fixed once the object is constructed.
    /// </summary>
    public readonly AnimationTaskType sTaskType;
    public override AnimationTaskType TaskType { get { return sTaskType; } }
}

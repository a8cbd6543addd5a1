public abstract class AnimationTaskHideoutIdleBase : AnimationTaskBase
{
    public readonly AnimationTaskType sTaskType;
    public override AnimationTaskType TaskType { get { return sTaskType; } }
}

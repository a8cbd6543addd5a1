public abstract class AnimationTaskHideoutIdleBase : AnimationTaskBase
{
    public readonly AnimationTaskType sTaskType;
}

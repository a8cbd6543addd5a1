public abstract class AnimationTaskParameters
{
    protected AnimationTaskParameters(AnimationTaskType _type)
    {
        AnimationTaskType = _type;
    }

    public AnimationTaskType AnimationTaskType { get; private set; }

    public AnimationController AnimationController { get; set; }
}

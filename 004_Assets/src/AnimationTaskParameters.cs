/*
 * Base of every task's parameters: a task type and the animation controller, which the base task
 * constructor copies into the task.
 */
using Assets.Scripts.Animation;

public abstract class AnimationTaskParameters
{
    protected AnimationTaskParameters()
    {
    }

    protected AnimationTaskParameters(AnimationTaskType _type)
    {
        AnimationTaskType = _type;
    }

    public AnimationTaskType AnimationTaskType { get; set; }

    public AnimationController AnimationController { get; set; }
}

public class AnimationTaskProperties
{
    public AnimationTaskProperties()
    {
    }

    public AnimationTaskManager.ELayer Layer { get; set; }

    public AnimationTaskParameters ParametersTemplate { get; set; }
}

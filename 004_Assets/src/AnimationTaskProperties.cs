public class AnimationTaskProperties
{
    public AnimationTaskProperties()
    {
    }

    /// <summary>
    /// The only place TaskType is set; the parameterless constructor leaves it at the enum default.
    /// </summary>
    public AnimationTaskProperties(AnimationTaskType _taskType)
    {
        TaskType = _taskType;
    }

    /// <summary>
    /// The kind of the task these properties describe.
    /// </summary>
    public AnimationTaskType TaskType { get; private set; }

    public AnimationTaskManager.ELayer Layer { get; set; }

    public AnimationTaskParameters ParametersTemplate { get; set; }
}


/// <summary>
/// Declares the dismiss task. It sits on the capsule-override layer, and its parameters carry an
/// NpcIds array, with a template stamped Dismiss.
/// </summary>
public class AnimationTaskDismiss : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public int[] NpcIds { get; set; }

        public Parameters()
            : base(sTaskType)
        {
        }
    }
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.CapsuleOverride,
        ParametersTemplate = new Parameters()
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.Dismiss;
    public override AnimationTaskType TaskType { get { return sTaskType; } }
}

/*
 * Gives the haystack variant of the hideout-idle task its own type constant and default-layer
 * properties.
 */
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskHayStackIdle : AnimationTaskHideoutIdleBase
{
    #region params
    public static readonly  new AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters { AnimationTaskType = sTaskType }
    };
    #endregion

    /// <summary>
    /// Inside this class, sTaskType names this constant, so both TaskType and the template report
    /// HayStackIdle.
    /// </summary>
    public new const AnimationTaskType sTaskType = AnimationTaskType.HayStackIdle;
    public override AnimationTaskType TaskType { get { return sTaskType; } }
}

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
}

/*
 * Binds the haystack variant of the hideout kill-target task to its own type. Its default-layer
 * properties, template and TaskType all report HayStackKillTarget.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;


public class AnimationTaskHayStackKillTarget : AnimationTaskHideoutKillTargetBase
{
    #region params
    public static readonly new AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters {AnimationTaskType = sTaskType}
    };
    #endregion

    public new const AnimationTaskType sTaskType = AnimationTaskType.HayStackKillTarget;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// Adds nothing to the inherited constructor's setup.
    /// </summary>
    public AnimationTaskHayStackKillTarget(Parameters _parameters)
        : base(_parameters)
    {
    }
}

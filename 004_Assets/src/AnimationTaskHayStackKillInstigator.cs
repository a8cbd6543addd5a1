/*
 * Binds the haystack variant of the hideout kill-instigator task to its own type. Its
 * default-layer properties, template and TaskType all report HayStackKillInstigator.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
 

public class AnimationTaskHayStackKillInstigator : AnimationTaskHideoutKillInstigatorBase
{
    #region params
    public static readonly new AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters {AnimationTaskType = sTaskType}
    };
    #endregion

    public new const AnimationTaskType sTaskType = AnimationTaskType.HayStackKillInstigator;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// Adds nothing to the inherited constructor's setup.
    /// </summary>
    public AnimationTaskHayStackKillInstigator(Parameters _parameters)
        : base(_parameters)
    {
    }
}

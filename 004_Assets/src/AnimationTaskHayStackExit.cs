/*
 * Sets up the haystack variant of the hideout-exit task. It has default-layer properties, a
 * template whose type is set through its AnimationTaskType property, and a TaskType of
 * HayStackExit; its entry just calls the inherited one.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;


public class AnimationTaskHayStackExit : AnimationTaskHideoutExitBase
{
    #region params
    public static readonly new AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters {AnimationTaskType = sTaskType}
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.HayStackExit;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    public override void OnEnter()
    {
        base.OnEnter();
    }
}

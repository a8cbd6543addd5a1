/*
 * Declares the bench-idle task as a default-layer task that has no Parameters class and no
 * parameter template.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class AnimationTaskBenchIdle : AnimationTaskBase
{
    #region params
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.BenchIdle;
    public override AnimationTaskType TaskType { get { return sTaskType; } }
}

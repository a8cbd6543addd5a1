using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine.AI;
using UnityEngine;
using Assets.Scripts.Constants;

public class AnimationTaskBenchIdle : AnimationTaskBase
{
    #region params
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.BenchIdle;
}

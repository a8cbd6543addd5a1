/*
 * Declares the task for a captured character. It is placed on the capsule-override layer and has
 * no parameter template.
 */
using System;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class AnimationTaskCapturedNpc : AnimationTaskBase
{
    public const AnimationTaskType sTaskType = AnimationTaskType.CapturedNpc;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// OnUpdate and OnDispose override base versions that are themselves empty, so nothing is lost
    /// by not calling them.
    /// </summary>
    public override void OnUpdate()
    {
    }

    public override void OnDispose()
    {

    }

    #region params
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.CapsuleOverride
    };
    #endregion

    #region Notifications

    private Boolean ReleasedFromCapture
    {
        get;
        set;
    }

    private Boolean ScheduleStandupTriggered
    {
        get;
        set;
    }

    private Boolean StandupTriggered
    {
        get;
        set;
    }

    /// <summary>
    /// Single is System.Single, the same type as float.
    /// </summary>
    private Single StandupStartTime
    {
        get;
        set;
    }

    #endregion Notifications

    #region Animator Events

    private void OnStateExited(object _sender, AnimatorStateMachine.StateEventArgs _event)
    {
    }

    #endregion
}

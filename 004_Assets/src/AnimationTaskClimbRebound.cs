/*
 * Declares the climb-rebound task, a parcour animation that also listens for animator events and
 * answers false to each one. Its parameters carry the climb-rebound event, and its properties put
 * it on the default layer. Entry and exit defer to the base, so the base's parcour-state check and
 * first-state entry apply.
 */
using Assets.Scripts.Mission.Logic.Entities;
using SolraDor.Messenger;
using UnityEngine;
using Assets.Scripts.Animation;

public class AnimationTaskClimbRebound : AnimationTaskBase, IAnimation, IParcourAnimation, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public ClimbReboundEvent ClimbReboundEvent { get; set; }

        public Parameters()
            : base(sTaskType)
        {
        }
    }
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters()
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.ClimbRebound;
    public override AnimationTaskType TaskType { get { return sTaskType; } }
    /// <summary>
    /// A static value shared by every instance; it starts at 0.
    /// </summary>
    public static float TargetDistanceToWall = 0f;

    public override void OnEnter()
    {
        base.OnEnter();
    }

    public override void OnExit(bool _isCanceled)
    {
        base.OnExit(_isCanceled);
    }

    /// <summary>
    /// Marks the task finished the same way the base's Exit does.
    /// </summary>
    private void Finish()
    {
        IsFinished = true;
    }

    private ClimbReboundEvent m_event;

    public override void OnUpdate()
    {
        base.OnUpdate();
    }
}

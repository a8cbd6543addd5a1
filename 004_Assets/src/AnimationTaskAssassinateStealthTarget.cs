/*
 * Declares the task in which one character assassinates another from stealth. Its Parameters carry
 * the instigating and target characters. Its static Properties put it on the default layer with a
 * parameter template stamped with its own type. As an animator-event listener, it answers false to
 * every event.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class AnimationTaskAssassinateStealthTarget : AnimationTaskBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    #region params
    /// <summary>
    /// Calling base(sTaskType) fixes the template's type to this task, so callers only fill in
    /// Instigator and Target.
    /// </summary>
    public new class Parameters : AnimationTaskParameters
    {
        public Character Instigator { get; set; }
        public Character Target { get; set; }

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

    #region Entity management

    private void OnStateMachineEntered(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }

    private void OnStartReaction()
    {
    }

    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.AssassinateStealthTarget;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// OnEnter overrides the base entry without calling it, so the base's parcour notifications and
    /// first-state entry don't run for this task.
    /// </summary>
    public override void OnEnter()
    {
    }

    private float m_SlerpDurationSec;
    private float m_SlerpCurrent;
    private bool m_StartSlerp;

    private Character m_Instigator;
    private Character m_Target;
    private AnimationController.Direction m_TargetDir;
    

    private bool m_reactionStarted;

    public override void OnUpdate()
    {
    }

    public override void OnDispose()
    {
    }
}

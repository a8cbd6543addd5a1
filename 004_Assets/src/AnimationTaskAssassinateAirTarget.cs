/*
 * Animation task for the target of an air assassination. Entering the task's state machine hands
 * root motion to the Animator, and leaving it hands root motion back to the state. OnEnter clears
 * the reaction and slerp flags. OnDispose also clears the references to both characters, sets the
 * slerp progress back to 0 and resets the direction to F.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;

using SolraDor.Messenger;

using UnityEngine;

public class AnimationTaskAssassinateAirTarget : AnimationTaskBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    public const AnimationTaskType sTaskType = AnimationTaskType.AssassinateAirTarget;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// The slerp duration is fixed at 0.2 s. m_SlerpCurrent starts at 0 and is set back to 0 on
    /// dispose, and m_StartSlerp is cleared on both enter and dispose.
    /// </summary>
    private float     m_SlerpDurationSec = 0.2f;
    private float     m_SlerpCurrent     = 0.0f;
    private bool      m_StartSlerp       = false;

    private Character m_Instigator;
    private Character m_Target;
    private AnimationController.Direction m_TargetDir;
    private bool m_reactionStarted;

    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties( sTaskType );

    //------------------------------------------------------------------------

    private void OnStateMachineEntered(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
        AnimatorStateMachine.StateMachineInstance instance = (AnimatorStateMachine.StateMachineInstance)sender;
        instance.ApplyRootMotionValue = ApplyRootMotionValue.Animator;
    }

    private void OnStateMachineExited(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
        AnimatorStateMachine.StateMachineInstance instance = (AnimatorStateMachine.StateMachineInstance)sender;
        instance.ApplyRootMotionValue = ApplyRootMotionValue.State;
    }

    private void OnStartReaction()
    {
    }

    public override void OnEnter()
    {
        m_reactionStarted = false;
        m_StartSlerp = false;
    }

    public override void OnUpdate()
    {
    }

    public override void OnDispose()
    {
        // The reaction flag is cleared here as well as in OnEnter.
        m_reactionStarted = false;

        m_Target = null;
        m_Instigator = null;

        m_SlerpCurrent = 0;
        m_StartSlerp = false;

        m_TargetDir = AnimationController.Direction.F;
    }

    /// <summary>
    /// Takes the instigator and the target character through write-only properties.
    /// </summary>
    public class Parameters : AnimationTaskParameters
    {
        private Character m_Instigator = null;
        private Character m_Target = null;

        public Character Instigator
        {
            set { m_Instigator = value; }
        }

        public Character Target
        {
            set { m_Target = value; }
        }
    }
}

/*
 * Drives the start of sitting on a bench. OnEnter reads the target bench and an align-to-seat flag
 * from MovementControl, turns on the animator's root motion, and subscribes handlers to the enter
 * and exit of the PlayerBenchSit enter state. Those handlers switch the state machine instance's
 * root motion source between Animator and State and refresh the tag. OnDispose removes both
 * handlers.
 */
using Assets.Scripts.Mission.Logic.Entities;

using UnityEngine;

public class AnimationStateBenchEnter : AnimationStateBase
{
	private Bench m_bench;
    private bool m_alignToSeat;

	public override void OnEnter()
	{
        m_bench = null;

        // A TargetObject that is not a Bench leaves m_bench null because of the as cast.
        if ( AnimationController.MovementControl.TargetObject != null )
        {
            m_bench = AnimationController.MovementControl.TargetObject as Bench;
        }

        m_alignToSeat = false;
        if ( AnimationController.MovementControl.AnimationRequest != null )
        {
            // Any non-zero IntParam1 on the request's anim event means align to the seat. With no
            // request the flag stays false.
            m_alignToSeat = AnimationController.MovementControl.AnimationRequest.AnimEvent.IntParam1 != 0;
        }

        Animator animator = AnimationController.AnimatorController.Animator;
        animator.applyRootMotion = true;

        // Handlers are added on every enter and removed only in OnDispose, not in OnExit.
        AnimationController.StateMachine.AddOnEnter(HashList.MainStateMachine.PlayerBenchSit.Enter, OnStateEntered);
        AnimationController.StateMachine.AddOnExit(HashList.MainStateMachine.PlayerBenchSit.Enter, OnStateExited);
	}

    private void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
        AnimatorStateMachine.StateMachineInstance instance = (AnimatorStateMachine.StateMachineInstance)sender;
        // While inside the sit state, root motion comes from the Animator. OnStateExited switches
        // it back to State.
        instance.ApplyRootMotionValue = ApplyRootMotionValue.Animator;

        ApplyRootMotionValue applyRootMotionValue;
        bool success = instance.TryGetApplyRootMotionValue(out applyRootMotionValue);

        // The tag is set from the event's current state info and layer index.
        AnimationController.StateMachine.Callbacks.AutoSetTag( _event.CurrentAnimatorStateInfo, _event.CurrentLayerIndex );
    }

    private void OnStateExited(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
        AnimatorStateMachine.StateMachineInstance instance = (AnimatorStateMachine.StateMachineInstance)sender;
        instance.ApplyRootMotionValue = ApplyRootMotionValue.State;

        ApplyRootMotionValue applyRootMotionValue;
        bool success = instance.TryGetApplyRootMotionValue(out applyRootMotionValue);

        AnimationController.StateMachine.Callbacks.AutoSetTag( _event.CurrentAnimatorStateInfo, _event.CurrentLayerIndex );
    }

    //------------------------------------------------------------------------------------------

    public override void OnUpdate()
    {
    }

    public override void OnDispose()
    {
        AnimationController.StateMachine.RemoveOnEnter( HashList.MainStateMachine.PlayerBenchSit.Enter, OnStateEntered );
        AnimationController.StateMachine.RemoveOnExit( HashList.MainStateMachine.PlayerBenchSit.Enter, OnStateExited );
    }
}

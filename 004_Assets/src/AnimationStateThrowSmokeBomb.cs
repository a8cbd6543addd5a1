/*
 * Plays the smoke bomb throw. OnEnter turns on the animator's root motion, sets the
 * throwing-weapon flag and subscribes to the enter and exit of the SmokeBomb state. OnExit
 * unsubscribes. Entering the SmokeBomb state hands root motion to the Animator and turns
 * applyRootMotion on again, and leaving it hands root motion back to the state.
 */
using UnityEngine;


public class AnimationStateThrowSmokeBomb : AnimationStateBase
{
    private void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
        AnimatorStateMachine.StateMachineInstance instance = (AnimatorStateMachine.StateMachineInstance)sender;
        instance.ApplyRootMotionValue = ApplyRootMotionValue.Animator;

        ApplyRootMotionValue applyRootMotionValue;
        bool success = instance.TryGetApplyRootMotionValue( out applyRootMotionValue );

        AnimationController.Animator.applyRootMotion = true;
    }

    private void OnStateExited(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
        AnimatorStateMachine.StateMachineInstance instance = (AnimatorStateMachine.StateMachineInstance)sender;
        instance.ApplyRootMotionValue = ApplyRootMotionValue.State;
    }

    //------------------------------------------------------------------------

    public override void OnEnter()
    {
        AnimationController.Animator.applyRootMotion = true;
        AnimationController.Animator.SetBool( AnimatorHelper.IDLE_PARKOUR_IS_THROWING_WEAPON, true );

        AnimationController.StateMachine.AddOnEnter( HashList.MainStateMachine.SmokeBomb.Enter, OnStateEntered );
        AnimationController.StateMachine.AddOnExit( HashList.MainStateMachine.SmokeBomb.Enter, OnStateExited );
    }

    public override void OnUpdate()
    {
    }

    public override void OnExit( bool _isCanceled )
    {
        // Handlers are removed with the same hash and delegates used in OnEnter, so each enter and
        // exit pair leaves no subscription behind.
        AnimationController.StateMachine.RemoveOnEnter( HashList.MainStateMachine.SmokeBomb.Enter, OnStateEntered );
        AnimationController.StateMachine.RemoveOnExit( HashList.MainStateMachine.SmokeBomb.Enter, OnStateExited );
    }
}

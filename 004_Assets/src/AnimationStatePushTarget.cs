/*
 * Turns the pushed character for its push reaction. OnEnter subscribes to the enter and exit of
 * the PlayerPushTarget state machine, and OnExit unsubscribes them. Entering that state machine
 * starts the reaction. The character's position relative to the instigator is classified into one
 * of six directions, and the character is rotated to match the instigator's facing. Root motion is
 * handed to the Animator on entry and back to the state on exit.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;

using UnityEngine;



public class AnimationStatePushTarget : AnimationStateBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    private readonly EntityId m_instigator;
    private AnimationController.Direction m_targetDir;

    public override void OnEnter()
    {
        AnimationController.StateMachine.AddOnEnter( HashList.MainStateMachine.PlayerPushTarget.Enter, OnStateMachineEntered );
        AnimationController.StateMachine.AddOnExit( HashList.MainStateMachine.PlayerPushTarget.Enter, OnStateMachineExited );

        CalcTargetDirectionAndRotation();
    }

    public override void OnExit( bool _isCanceled )
    {
        AnimationController.StateMachine.RemoveOnEnter( HashList.MainStateMachine.PlayerPushTarget.Enter, OnStateMachineEntered );
        AnimationController.StateMachine.RemoveOnExit( HashList.MainStateMachine.PlayerPushTarget.Enter, OnStateMachineExited );
    }

    public override void OnDispose()
    {
    }

    public override void OnUpdate()
    {
    }

    private void OnStateMachineEntered(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
        // The reaction is computed before root motion is switched to the Animator.
        OnStartReaction();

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
        m_targetDir = AnimationController.Direction.F;

        // Set Target to face direction of instigator
        Character instigator = m_instigator.GetEntity<Character>();
        Character target = AnimationController.Owner;

        Transform instigatorTransform = instigator.Transform;
        Vector3 instigatorRight = instigatorTransform.right;
        Vector3 instigatorForward = instigatorTransform.forward;
        // Vector from the instigator to this character, used to place the target in the
        // instigator's frame.
        Vector3 directionTo = target.Transform.position - instigatorTransform.position;

        // transform.right and transform.forward are unit vectors, so each dot product is the
        // distance in metres along that axis. Example: a target 1 m to the right and 2 m ahead
        // gives dotRight 1 and dotForward 2, which ends as FR.
        float dotRight = Vector3.Dot( instigatorRight, directionTo );
        float dotForward = Vector3.Dot( instigatorForward, directionTo );

        // Lateral offsets within ±0.2 keep the direction at F, so only the forward test decides
        // between F and B.
        if ( dotRight > 0.2f )
        {
            m_targetDir = AnimationController.Direction.R;
        }
        else if ( dotRight < -0.2f )
        {
            m_targetDir = AnimationController.Direction.L;
        }

        // A dotForward of exactly 0 counts as in front. Example: dotRight -0.5 and dotForward -1
        // give L first, then BL.
        if ( dotForward >= 0f )
        {
            if ( m_targetDir == AnimationController.Direction.R )
            {
                m_targetDir = AnimationController.Direction.FR;
            }
            else if ( m_targetDir == AnimationController.Direction.L )
            {
                m_targetDir = AnimationController.Direction.FL;
            }
            else
            {
                m_targetDir = AnimationController.Direction.F;
            }
        }
        else
        {
            if ( m_targetDir == AnimationController.Direction.R )
            {
                m_targetDir = AnimationController.Direction.BR;
            }
            else if ( m_targetDir == AnimationController.Direction.L )
            {
                m_targetDir = AnimationController.Direction.BL;
            }
            else
            {
                m_targetDir = AnimationController.Direction.B;
            }
        }

        // The from-to rotation is applied on top of the current rotation. This turns the character
        // until its forward matches the instigator's forward; it does not turn the character
        // toward the instigator.
        AnimationController.Owner.Transform.rotation = Quaternion.FromToRotation( AnimationController.Owner.Transform.forward.normalized, instigatorTransform.forward.normalized ) * AnimationController.Owner.Transform.rotation;
    }

    private void CalcTargetDirectionAndRotation()
    {
    }
}

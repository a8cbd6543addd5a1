/*
 * Shared base for entering a hideout. OnEnter saves whether root motion was requested, forces it
 * on, and subscribes to the enter and exit of the HideoutHide enter state. OnExit puts the saved
 * root-motion setting back. Subclasses customise the behaviour through OnStateEntered and
 * OnStartJump.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public abstract class AnimationStateHideoutEnterBase : AnimationStateBase
{
    protected HideoutObject m_hideoutObject;

    public static readonly AnimatorStateMachineStatic.HashValue State_HayStackEnter_Left   = null;
    public static readonly AnimatorStateMachineStatic.HashValue State_HayStackEnter_Right  = null;

    private static MatchTargetWeightMask s_WeightMask;

    private bool m_RootMotion;
    
	public override void OnDrawGizmos()
	{
	}

	public override void OnEnter()
	{
        // Saved so that OnExit can restore the earlier request instead of leaving root motion
        // forced on.
        m_RootMotion = AnimationController.RootMotionRequest.Enabled;
        AnimationController.RootMotionRequest.Enabled = true;

        AnimationController.StateMachine.AddOnEnter(HashList.MainStateMachine.HideoutHide.Enter, OnStateEntered);
        AnimationController.StateMachine.AddOnExit(HashList.MainStateMachine.HideoutHide.Enter, OnStateExited);
	}

    public override void OnUpdate()
    {
    }

    public override void OnExit( bool _isCanceled )
    {
        AnimationController.RootMotionRequest.Enabled = m_RootMotion;
    }

    //--------------------------------------------------------------------------

    protected virtual void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
    }

    private void OnStateExited(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
    }

    protected virtual void OnStartJump()
    {
    }
}

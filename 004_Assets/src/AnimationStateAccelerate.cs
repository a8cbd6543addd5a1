using UnityEngine;

/// <summary>
/// Acceleration state. Multiple acceleration states are linked after each other to approach an obstacle
/// with a smooth but fast run. For that each acceleration runs up to its associated checkpoint. At the
/// end of the last acceleration state the character is at the starting point of the first jump.
/// </summary>
public class AnimationStateAccelerate : AnimationStateBase
{
	/// <summary>
	/// From Animation State Machine: The time in seconds until we simply continue to the next state.
	/// Exactly defines when we reach the checkpoint and start the next state.
	/// </summary>
    private float m_TimeoutSec;

    /// <summary>
    /// Relative point in time measured from when this state started. That means when the CurrentTimeSec has reached this value, the state is finished.
    /// </summary>
    private float m_StartTimeSec;

    /// <summary>
    /// From Animation State Machine: the time in seconds the run to the checkpoint takes.
    /// </summary>
    public float RunTimeoutSec { get; set; }


	/// <summary>
	/// Copies RunTimeoutSec at entry, so changing the property later does not affect a state that
	/// is already running.
	/// </summary>
	public override void OnEnter()
	{
		Animator animator = AnimationController.RunControl.HelperAnimator;

		animator.applyRootMotion = true;
		m_TimeoutSec = RunTimeoutSec;

	    // Start time is read from the state machine clock and cast to float.
	    m_StartTimeSec = (float)AnimationController.StateMachine.CurrentTimeSec;
	}

    public override void OnDrawGizmos()
    {
    }

    public override void OnUpdate()
    {
        
    }
}

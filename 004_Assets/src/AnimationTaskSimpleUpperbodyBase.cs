/*
 * Abstract base for upper-body action tasks. A subclass sets the ActionTypeUpperBody, the animator
 * state hash and the fade-in and fade-out time factors through protected write-only properties.
 * The base holds the handlers for the animator state machine's state-entered and state-exited
 * events.
 */
using Assets.Scripts.Animation;

public abstract class AnimationTaskSimpleUpperbodyBase : AnimationTaskBase
{
	private ActionTypeUpperBody m_actionType;

	private AnimatorStateMachineStatic.StateHashValue m_animationState;

	private float m_fadeInTimeFactor;

	private float m_fadeOutTimeFactor;

	protected ActionTypeUpperBody ActionType
	{
		set
		{
		}
	}

	protected AnimatorStateMachineStatic.StateHashValue AnimationState
	{
		set
		{
		}
	}

	protected float FadeInTimeFactor
	{
		set
		{
		}
	}

	protected float FadeOutTimeFactor
	{
		set
		{
		}
	}

	private void OnStateEntered(object _sender, AnimatorStateMachine.StateEventArgs _event)
	{
	}

	private void OnStateExited(object _sender, AnimatorStateMachine.StateEventArgs _event)
	{
	}

	public override void OnEnter()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}
}

/*
 * Internal animation task of type UnsheathBow that works with a second Animator for the bow, given
 * through Parameters or the BowAnimator property. It handles state-entered events and has a hook
 * that sets animator parameters on enter.
 */
using UnityEngine;

internal class AnimationTaskUnsheathBow : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.UnsheathBow;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private Animator m_bowAnimator;

	public static readonly AnimationTaskProperties Properties;

	public Animator BowAnimator
	{
		set
		{
		}
	}

	public override void OnEnter()
	{
	}

	public override void OnDispose()
	{
	}

	private void OnStateEntered(object _sender, AnimatorStateMachine.StateEventArgs _stateArgs)
	{
	}

	private void OnEnterSetParameters(Animator _animator)
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private Animator m_bowAnimator;

		public Animator BowAnimator
		{
			set
			{
			}
		}
	}
}

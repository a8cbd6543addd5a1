using UnityEngine;
using Assets.Scripts.Mission.Logic.Entities.Bow;
using Assets.Scripts.Mission.Logic.Events.Bow;

internal class AnimationTaskUnsheathBow : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.UnsheathBow;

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

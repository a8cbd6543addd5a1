/*
 * Internal animation task of type SheathBow that, like the unsheath task, works with a separate
 * bow Animator set through Parameters or BowAnimator. It reacts to the animator leaving a
 * combat-range bow state machine and has a hook that sets animator parameters on enter.
 */
using UnityEngine;

namespace Assets.Scripts.Animation.Tasks
{
	internal class AnimationTaskSheathBow : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.SheathBow;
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

		private void OnCombatRangeBowExited(object _sender, AnimatorStateMachine.StateMachineEventArgs _e)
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
}

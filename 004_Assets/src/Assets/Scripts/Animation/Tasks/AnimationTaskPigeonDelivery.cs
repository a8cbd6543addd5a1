/*
 * Animation task of type PigeonDelivery that listens for animator events and answers false to
 * each. It works with a pigeon GameObject and its own Animator, handles state-exited events, has a
 * SpawnPigeon step, tracks whether the player's animation is done, and overrides OnDispose.
 */
using UnityEngine;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskPigeonDelivery : AnimationTaskBase, IAnimatorEventListener
	{
		public bool OnAnimatorEvent(AnimatorEvent _event)
		{
			return false;
		}

		public const AnimationTaskType sTaskType = AnimationTaskType.PigeonDelivery;
		public override AnimationTaskType TaskType { get { return sTaskType; } }

		private GameObject m_Pigeon;

		private Animator m_PigeonAnimator;

		private bool m_playerAnimationDone;

		public static readonly AnimationTaskProperties Properties;

		private void OnStateExited(object sender, AnimatorStateMachine.StateEventArgs _event)
		{
		}

		private void SpawnPigeon()
		{
		}

		public override void OnDispose()
		{
		}
	}
}

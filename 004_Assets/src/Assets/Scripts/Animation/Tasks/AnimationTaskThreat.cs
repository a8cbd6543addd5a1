/*
 * Internal animation task of type Threat with a public Threat method, enter and exit hooks that
 * set animator parameters, and a handler for entering the threat animation's state machine. It
 * also overrides OnDispose.
 */
using UnityEngine;

namespace Assets.Scripts.Animation.Tasks
{
	internal class AnimationTaskThreat : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.Threat;
		public override AnimationTaskType TaskType { get { return sTaskType; } }

		/// <summary>
		/// Bounds of the animator npc id, from 1 (MinAnimatorNpcId) to 3 (MaxAnimatorNpcId).
		/// </summary>
		public const int MinAnimatorNpcId = 1;

		public const int MaxAnimatorNpcId = 3;

		public static readonly AnimationTaskProperties Properties;

		public void Threat()
		{
		}

		public override void OnEnter()
		{
		}

		public override void OnExit(bool _isCanceled)
		{
		}

		public override void OnDispose()
		{
		}

		private void OnThreatAnimEntered(object _sender, AnimatorStateMachine.StateMachineEventArgs _stateMachineEventArgs)
		{
		}

		private void OnEnterSetParameters(Animator _animator)
		{
		}

		private void OnExitSetParameters(Animator _animator)
		{
		}
	}
}

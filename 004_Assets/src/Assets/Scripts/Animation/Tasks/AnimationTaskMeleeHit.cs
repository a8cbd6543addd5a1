/*
 * Declares the internal melee-hit task, which reports ANIMATION_TASK_MELEE_HIT, overrides enter
 * and exit, and exposes a public handler with the signature of the animator state machine's exit
 * event.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using Assets.Scripts.Mission.Logic;
using UnityEngine;

namespace Assets.Scripts.Animation.Tasks
{
	/// <summary>
	/// Internal, so only code in the same assembly can create or name it.
	/// </summary>
	internal class AnimationTaskMeleeHit : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_MELEE_HIT;
		public override AnimationTaskType TaskType { get { return sTaskType; } }
		public static readonly AnimationTaskProperties Properties = null;

		public override void OnEnter()
		{
		}

		public override void OnExit(bool _isCanceled)
		{
		}

		public void OnStateMachineExited(object _sender,
			AnimatorStateMachine.StateMachineEventArgs _stateMachineEventArgs)
		{
		}
	}
}

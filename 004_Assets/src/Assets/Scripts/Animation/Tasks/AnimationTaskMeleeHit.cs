using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Vehicles;
using Assets.Scripts.Mission.Logic.Typedef;
using Assets.Scripts.Mission.Navigator;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using Assets.Scripts.Mission.Logic.LogEvents;
using Assets.Scripts.Rendering;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.BeatScore;
using Assets.Scripts.Mission.Logic.Components.Projectiles;
using UnityEngine;

namespace Assets.Scripts.Animation.Tasks
{
	internal class AnimationTaskMeleeHit : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_MELEE_HIT;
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

using Assets.Scripts.Animation;
using AcierProtocol;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using UnityEngine;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;

public class AnimationTaskHideoutKillTargetBase : AnimationTaskBase, IAnimatorEventListener
{
	public bool OnAnimatorEvent(AnimatorEvent _event)
	{
		return false;
	}

	public readonly AnimationTaskType sTaskType;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	private GameObject m_Instigator;
	private GameObject m_Target;
	private bool m_reactionStarted;
	private float m_SlerpDurationSec;
	private float m_SlerpCurrent;
	private bool m_StartSlerp;
	private AnimationController.Direction m_TargetDir;
	private float m_DistanceHideoutToTarget;

	private void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
	{
	}

	public override void OnEnter()
	{
	}

	private void OnStartReaction()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnDispose()
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private GameObject instigator;
		private GameObject target;
		private float m_DistanceHideoutToTarget;

		public GameObject Instigator
		{
			set
			{
			}
		}

		public GameObject Target
		{
			set
			{
			}
		}

		public float DistanceHideoutToTarget
		{
			set
			{
			}
		}
	}
}

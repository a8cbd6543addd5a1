using Assets.Scripts.Animation;
using AcierProtocol;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using UnityEngine;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using Assets.Scripts.Mission.Utilities;

public class AnimationTaskHideoutKillInstigatorBase : AnimationTaskBase, IAnimatorEventListener
{
	public bool OnAnimatorEvent(AnimatorEvent _event)
	{
		return false;
	}

	public readonly AnimationTaskType sTaskType;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	private static float[] DistanceInHaystackMin = null;
	private static float[] DistanceInHaystackMax;	private float m_DistanceHayStackToTarget;
	private AnimationController.Direction m_TargetDir;

	public GameObject Target { private set; get; }

	public GameObject Instigator { private set; get; }

	private void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
	{
	}

	private void OnStateExited(object sender, AnimatorStateMachine.StateEventArgs _event)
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

	public class Parameters : AnimationTaskParameters
	{
		private GameObject instigator;
		private GameObject target;
		private float m_DistanceHideoutToTarget;
		private Locator m_locator;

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

		public Locator Locator
		{
			set
			{
			}
		}
	}
}

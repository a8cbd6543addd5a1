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

	/// <summary> The animation state the target lies in once killed. </summary>
	public const string DeathAnimName = "Death";

	public AnimationTaskHideoutKillTargetBase()
	{
	}

	/// <summary>
	/// The target reacts to the assassin coming from the hideout and dies (the task type's animation).
	/// </summary>
	public AnimationTaskHideoutKillTargetBase(Parameters _parameters)
		: base(_parameters)
	{
		// This field is readonly and set only here. The parameterless constructor leaves it at its
		// default.
		sTaskType = _parameters.AnimationTaskType;
		m_Instigator = _parameters.Instigator;
		m_Target = _parameters.Target;
		m_DistanceHideoutToTarget = _parameters.DistanceHideoutToTarget;
		// There is one state, named after the task type, so an animator state must carry the enum
		// value's name.
		States.Add(new AnimationStateVanilla(TaskType.ToString()));
	}

	public override void OnEnter()
	{
		base.OnEnter();
		// The target starts turning from the first update after entering.
		m_reactionStarted = true;
	}

	/// <summary>
	/// The killed target lies dead.
	/// </summary>
	public override void OnExit(bool _isCanceled)
	{
		base.OnExit(_isCanceled);
		// Only a finished reaction cross-fades into Death. A canceled one leaves the target to the
		// next task's animation.
		if (!_isCanceled)
		{
			CrossFade(DeathAnimName);
		}
	}

	private void OnStartReaction()
	{
	}

	/// <summary>
	/// The target turns to the assassin while its reaction runs; the task ends with it.
	/// </summary>
	public override void OnUpdate()
	{
		if (m_reactionStarted)
		{
			// The facing vector runs from target to instigator. It is rebuilt every update, so the
			// target follows a moving instigator.
			TurnTowards(m_Target.transform, m_Instigator.transform.position - m_Target.transform.position);
		}
		// A normalized time of 1 means the reaction state has played once through, so the task
		// ends then.
		if (StateNormalizedTime >= 1f)
		{
			Exit();
		}
	}

	public override void OnDispose()
	{
	}

	/// <summary>
	/// Instigator and Target must both be set, because OnUpdate reads both transforms every frame.
	/// </summary>
	public class Parameters : AnimationTaskParameters
	{
		private GameObject instigator;
		private GameObject target;
		private float m_DistanceHideoutToTarget;

		public GameObject Instigator
		{
			get { return instigator; }
			set { instigator = value; }
		}

		public GameObject Target
		{
			get { return target; }
			set { target = value; }
		}

		public float DistanceHideoutToTarget
		{
			get { return m_DistanceHideoutToTarget; }
			set { m_DistanceHideoutToTarget = value; }
		}
	}
}

/*
 * Drives the assassin's side of a kill from a hideout. The constructor copies the task type,
 * instigator, target and distance out of the Parameters. OnEnter fixes the start point and the
 * strike point, each OnUpdate moves the instigator with ApproachTarget until that reports done,
 * and OnExit places it on the strike point unless the task was canceled. One class serves several
 * task types, since the type comes from the parameters.
 */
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

	/// <summary>
	/// Set from the parameters in the constructor, so the extension helpers can build haystack and
	/// rooftop-garden kills from this one Parameters type; the parameterless constructor leaves it
	/// at the enum's default.
	/// </summary>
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

	/// <summary> How far from its target the assassin strikes. </summary>
	public const float StrikeDistance = 0.8f;

	private Vector3 m_start;
	private Vector3 m_strikePosition;

	public AnimationTaskHideoutKillInstigatorBase()
	{
	}

	/// <summary>
	/// The assassin leaves the hideout towards the target and strikes it (the task type's animation).
	/// </summary>
	public AnimationTaskHideoutKillInstigatorBase(Parameters _parameters)
		: base(_parameters)
	{
		sTaskType = _parameters.AnimationTaskType;
		Instigator = _parameters.Instigator;
		Target = _parameters.Target;
		m_DistanceHayStackToTarget = _parameters.DistanceHideoutToTarget;
		// The single animation state takes the task type's enum name as its name.
		States.Add(new AnimationStateVanilla(TaskType.ToString()));
	}

	public override void OnEnter()
	{
		base.OnEnter();
		// Read on enter rather than at construction, so the start is where the instigator stands
		// when the task actually begins.
		m_start = Instigator.transform.position;
		m_strikePosition = StrikePosition(m_start, Target.transform.position, StrikeDistance);
	}

	/// <summary>
	/// The assassin moves to the target as the animation runs, facing it; the task ends with the animation.
	/// </summary>
	public override void OnUpdate()
	{
		if (ApproachTarget(Instigator, Target, m_start, m_strikePosition))
		{
			Exit();
		}
	}

	public override void OnExit(bool _isCanceled)
	{
		base.OnExit(_isCanceled);
		if (!_isCanceled)
		{
			// A finished run ends exactly on the strike point, whatever the last update left; a
			// canceled one stays where it stopped.
			Instigator.transform.position = m_strikePosition;
		}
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

		public Locator Locator
		{
			get { return m_locator; }
			set { m_locator = value; }
		}
	}
}

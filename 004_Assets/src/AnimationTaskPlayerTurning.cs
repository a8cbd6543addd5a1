/*
 * Animation task of type PlayerTurning, set up with a target direction from an IPositionProvider
 * and a duration in seconds, both taken from Parameters and held read-only by the task. An
 * AutoAnimationRotation can be assigned through a write-only property.
 */
using UnityEngine;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Animation;

public class AnimationTaskPlayerTurning : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.PlayerTurning;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private readonly IPositionProvider m_targetDirection;

	private readonly float m_durationSec;

	private AutoAnimationRotation m_autoAnimationRotation;

	public static readonly AnimationTaskProperties Properties;

	public AutoAnimationRotation AutoAnimationRotation
	{
		set
		{
		}
	}

	public override void OnEnter()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private IPositionProvider m_targetDir;

		private float m_durationSec;

		public IPositionProvider TargetDirection
		{
			set
			{
			}
		}

		public float DurationSec
		{
			set
			{
			}
		}
	}
}

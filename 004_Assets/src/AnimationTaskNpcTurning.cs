/*
 * Animation task for an NPC turn, of type NpcTurning, that also listens for animator events and
 * answers false to each one. Its Parameters take a target angle and a TurnAccuracy. The task keeps
 * a turn direction, a correction angle, a read-only maximum angle and accuracy, the last agent
 * speed, and a static MaxFacingAngle table shared by all instances.
 */
using UnityEngine;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Animation;

public class AnimationTaskNpcTurning : AnimationTaskBase, IAnimatorEventListener
{
	public bool OnAnimatorEvent(AnimatorEvent _event)
	{
		return false;
	}

	public const AnimationTaskType sTaskType = AnimationTaskType.NpcTurning;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	public static readonly float[] MaxFacingAngle;

	private NpcTurnDirection m_turnDirection;

	private bool m_turning;

	private float m_turnCorrectionAngle;

	private readonly float m_maxAngle;

	private readonly TurnAccuracy m_turnAccuracy;

	private float m_lastAgentSpeed;

	public static readonly AnimationTaskProperties Properties;

	public override void OnEnter()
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
		private float m_angle;

		private TurnAccuracy m_turnAccuracy;

		public float TargetAngle
		{
			set
			{
			}
		}

		public TurnAccuracy TurnAccuracy
		{
			set
			{
			}
		}
	}

	/// <summary>
	/// Two levels, chosen through Parameters.TurnAccuracy and held read-only in m_turnAccuracy.
	/// </summary>
	public enum TurnAccuracy
	{
		High,
		Low
	}
}

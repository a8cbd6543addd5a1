/*
 * Declares the knocked-down task, reporting ANIMATION_TASK_KNOCKED_DOWNED, with hashed animator
 * states for falling straight to the front or back and for the knocked-down loop on the back or
 * front. It holds a source position provider, the target character and a force-to-ground flag,
 * tracks root motion, whether the state was reached and whether a hit came, and offers OnGotHit to
 * callers; Parameters takes the three inputs.
 */
using AcierProtocol;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using UnityEngine;

public class AnimationTaskKnockdowned : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_KNOCKED_DOWNED;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	private static readonly AnimatorStateMachineStatic.StateHashValue StateFallStraightFront;
	private static readonly AnimatorStateMachineStatic.StateHashValue StateFallStraightBack;
	private static readonly AnimatorStateMachineStatic.StateHashValue StateKnockedDownLoopBack;
	private static readonly AnimatorStateMachineStatic.StateHashValue StateKnockedDownLoopFront;
	/// <summary>
	/// Readonly, so source, target and force-to-ground are fixed once the task is built.
	/// </summary>
	private readonly IPositionProvider m_source;
	private readonly Character m_target;
	private readonly bool m_forceToGround;
	private bool m_rootMotion;
	private bool m_stateReached;
	private bool m_gotHit;
	public static readonly AnimationTaskProperties Properties = null;

	private void OnStateEntered(object _sender, AnimatorStateMachine.StateEventArgs _event)
	{
	}

	public override void OnEnter()
	{
	}

	private void SetStateReached()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}

	public void OnGotHit()
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private IPositionProvider m_source;
		private Character m_target;
		private bool m_forceToGround;

		public IPositionProvider Source
		{
			set
			{
			}
		}

		public Character Target
		{
			set
			{
			}
		}

		public bool ForceToGround
		{
			set
			{
			}
		}
	}
}

/*
 * Declares the idle animation task, always of type ANIMATION_TASK_IDLE. It keeps an idle type and
 * a transition idle type, an animator NPC id, push state with a velocity threshold, and a timer
 * with an interval for forcing idle; its Parameters type takes those settings and a state to
 * cross-fade to through write-only properties.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

public class AnimationTaskIdle : AnimationTaskBase
{
	/// <summary>
	/// A const, so the type is known without an instance.
	/// </summary>
	public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_IDLE;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	private const float ForceIdleInterval = 2f;
	/// <summary>
	/// A public instance field, so each task can be given its own threshold; it starts at 0.3.
	/// </summary>
	public float PushedVelocityThreshold = 0.3f;
	private IdleType m_idleType;
	private IdleType m_idleTypeOnTransition;
	private int m_animatorNpcId;
	private bool m_exitCalled;
	private bool m_isBeingPushed;
	/// <summary>
	/// Created by the field initializer, so each task owns its own timer.
	/// </summary>
	private SimpleGameTimer m_forceIdleTimer = new SimpleGameTimer();
	private bool m_canBePushed;
	public static readonly AnimationTaskProperties Properties = null;

	public override void OnEnter()
	{
	}

	public void OnUpdateIdleType(IdleType _idleType, IdleType _idleTypeOnTransition)
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}

	private void OnStateMachineEntered(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
	{
	}

	private void OnStateMachineExited(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
	{
	}

	public override void OnDispose()
	{
	}

	private void SetIdleType(IdleType _idleType, IdleType _idleTypeOnTransition, int _animatorNpcId)
	{
	}

	private void ForceIdle()
	{
	}

	private void ForceIdleIfWalk(AnimatorStateMachineStatic.StateMachine _stateMachine)
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private IdleType m_idleType;
		private IdleType m_idleTypeOnTransition;
		private AnimatorStateMachineStatic.StateHashValue m_crossFadeToState;
		private int m_animatorNpcId;

		public IdleType IdleType
		{
			set
			{
			}
		}

		public IdleType IdleTypeOnTransition
		{
			set
			{
			}
		}

		public AnimatorStateMachineStatic.StateHashValue CrossFadeToState
		{
			set
			{
			}
		}

		public int AnimatorNpcId
		{
			set
			{
			}
		}
	}
}

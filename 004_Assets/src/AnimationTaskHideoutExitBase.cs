/*
 * Declares an abstract animation task for leaving a hideout, with the task hooks for enter,
 * update, exit, dispose and gizmo drawing, plus handlers for the animator's state and
 * state-machine exit events; its nested Parameters type takes a destination, a hideout, a
 * start-running flag and a locator through write-only properties.
 */
using AcierProtocol;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using UnityEngine;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using FensaZa;

public abstract class AnimationTaskHideoutExitBase : AnimationTaskBase
{
	private bool m_RootMotion;
	protected HideoutObject m_hideoutObject;
	/// <summary>
	/// Static, so one weight mask is shared by every instance of every derived task.
	/// </summary>
	private static MatchTargetWeightMask s_WeightMask;

	static AnimationTaskHideoutExitBase()
	{
	}

	public bool StartRunning { private set; get; }

	public override void OnDrawGizmos()
	{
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

	private void OnStateMachineExited(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
	{
	}

	private void OnStateExited(object sender, AnimatorStateMachine.StateEventArgs _event)
	{
	}

	public override void OnDispose()
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private HideoutObject m_hideoutObject;
		private bool m_startRunning;
		private Locator m_locator;

		public Vector3 Destination
		{
			set
			{
			}
		}

		public HideoutObject Hideout
		{
			set
			{
			}
		}

		public bool StartRunning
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

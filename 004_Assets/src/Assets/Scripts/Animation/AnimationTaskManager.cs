using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using SharedBaseLib.Core;
using Assets.Scripts.Animation;
using Assets.Scripts.Animation.Tasks;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskManager
{
	private AnimationController m_AnimationController;
	private readonly BBList<AnimationTaskBase>[] m_CurrentTasks;
	private readonly ReadOnlyCollection<AnimationTaskBase>[] m_CurrentTasksAccessors;
	private readonly BBList<IAnimationTaskEventListener>[] m_taskEventListeners;
	[method: MethodImpl(MethodImplOptions.Synchronized)]
	public event EventHandler<AnimationStateEventArgs> AnimationStateEntered;
	[method: MethodImpl(MethodImplOptions.Synchronized)]
	public event EventHandler<AnimationStateEventArgs> AnimationStateExited;
	[method: MethodImpl(MethodImplOptions.Synchronized)]
	public event EventHandler<AnimationTaskEventArgs> AnimationTaskEntered;
	[method: MethodImpl(MethodImplOptions.Synchronized)]
	public event EventHandler<AnimationTaskEventArgs> AnimationTaskExited;
	private readonly BBList<IAnimationStateEventListener>[] m_stateEventListeners;
	private AnimationStateEventArgs m_AnimationStateEvent;
	private AnimationTaskEventArgs m_AnimationTaskEventArgs;
	private static readonly AnimationTaskProperties[] s_AnimationTaskProperties;

	public AnimationTaskManager(AnimationController _controller)
	{
		AnimationController = _controller;
	}

	static AnimationTaskManager()
	{
	}

	public int LayerCount { private set; get; }

	public void RegisterTaskEventListener(IAnimationTaskEventListener _listener, ELayer _layer)
	{
	}

	public void UnregisterTaskEventListener(IAnimationTaskEventListener _listener, ELayer _layer)
	{
	}

	public void RegisterStateEventListener(IAnimationStateEventListener _listener, ELayer _layer)
	{
	}

	public void UnregisterStateEventListener(IAnimationStateEventListener _listener, ELayer _layer)
	{
	}

	public void Detach()
	{
	}

	public AnimationController AnimationController
	{
		private set { m_AnimationController = value; }
		get { return m_AnimationController; }
	}

	/// <summary>
	/// The state machine that follows the Animator of the controller the tasks run on.
	/// </summary>
	public AnimatorStateMachine AdvancedAnimationStateMachine
	{
		get { return m_AnimationController.StateMachine; }
	}

	public void AddAnimationTask(AnimationTaskBase _task)
	{
	}

	public void OnAnimationStateEnter(AnimationStateBase _animationState, AnimationTaskBase _animationTask)
	{
	}

	public void OnAnimationStateExit(AnimationStateBase _animationState, AnimationTaskBase _animationTask,
		bool _canceled)
	{
	}

	public void OnAnimationTaskEnter(AnimationTaskBase _animationTask)
	{
	}

	public void OnAnimationTaskExit(AnimationTaskBase _animationTask, bool _canceled)
	{
	}

	public void OnUpdate()
	{
	}

	public void OnDrawGizmos()
	{
	}

	private void Reset(ELayer _layer)
	{
	}

	private void Reset()
	{
	}

	public class AnimationTaskEventArgs : EventArgs
	{
		private AnimationTaskBase m_AnimationTask;
		private EChangeType m_ChangeType;
		private bool m_Canceled;

		public AnimationTaskEventArgs()
		{
		}

		public AnimationTaskBase AnimationTask
		{
			set
			{
			}
		}

		public EChangeType ChangeType
		{
			set
			{
			}
		}

		public bool Canceled
		{
			set
			{
			}
		}
	}

	public class AnimationStateEventArgs : EventArgs
	{
		private AnimationStateBase m_AnimationState;
		private EChangeType m_ChangeType;
		private AnimationTaskBase m_animationTask;

		public AnimationStateEventArgs()
		{
		}

		public AnimationStateBase AnimationState
		{
			set
			{
			}
		}

		public EChangeType ChangeType
		{
			set
			{
			}
		}

		public AnimationTaskBase AnimationTask
		{
			set
			{
			}
		}
	}

	public enum EChangeType
	{
		Entered,
		Exited,
		Canceled
	}

	public enum ELayer
	{
		Base,
		UpperBody,
		Default,
		Idle,
		CapsuleOverride,
		Immediate
	}

	public interface IAnimationStateEventListener : IDisposable
	{
		bool OnAnimationStateEvent(AnimationStateEventArgs _eventArgs);
	}

	public interface IAnimationTaskEventListener : IDisposable
	{
		bool OnAnimationTaskEvent(AnimationTaskEventArgs _eventArgs);
	}
}

/*
 * Runs the animation tasks of one AnimationController, one list per ELayer, with index 0 as the
 * running task. AddAnimationTask cancels every task already on the new task's layer, then stores
 * and enters the new one. OnUpdate updates each layer's head task; once that task is finished,
 * OnUpdate exits, disposes and removes it and enters the next. Each enter, exit or cancel of a
 * task or an animation state is announced through C# events and through listeners registered per
 * layer, using one reused event-args object per kind.
 */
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
	/// <summary>
	/// Indexed by (int)ELayer; the head of each list is the task that runs.
	/// </summary>
	private readonly BBList<AnimationTaskBase>[] m_CurrentTasks;
	/// <summary>
	/// Read-only views built once in the constructor over the live lists, so every call to
	/// CurrentTasks returns the same view, and it follows later changes.
	/// </summary>
	private readonly ReadOnlyCollection<AnimationTaskBase>[] m_CurrentTasksAccessors;
	private readonly BBList<IAnimationTaskEventListener>[] m_taskEventListeners;
	/// <summary>
	/// The add and remove accessors are synchronized, locking on the manager instance.
	/// </summary>
	[method: MethodImpl(MethodImplOptions.Synchronized)]
	public event EventHandler<AnimationStateEventArgs> AnimationStateEntered;
	[method: MethodImpl(MethodImplOptions.Synchronized)]
	public event EventHandler<AnimationStateEventArgs> AnimationStateExited;
	[method: MethodImpl(MethodImplOptions.Synchronized)]
	public event EventHandler<AnimationTaskEventArgs> AnimationTaskEntered;
	[method: MethodImpl(MethodImplOptions.Synchronized)]
	public event EventHandler<AnimationTaskEventArgs> AnimationTaskExited;
	private readonly BBList<IAnimationStateEventListener>[] m_stateEventListeners;
	/// <summary>
	/// One args object per kind is reused for every raise, so a handler must copy any value it
	/// wants to keep, and a raise nested inside a handler overwrites the fields the outer handlers
	/// still read.
	/// </summary>
	private AnimationStateEventArgs m_AnimationStateEvent;
	private AnimationTaskEventArgs m_AnimationTaskEventArgs;
	private static readonly AnimationTaskProperties[] s_AnimationTaskProperties;

	public AnimationTaskManager(AnimationController _controller)
	{
		AnimationController = _controller;
		// ELayer has six default-numbered members, so LayerCount is 6 and ELayer.Immediate, value
		// 5, is the last index of every per-layer array; new members must keep the values 0 to
		// n-1.
		LayerCount = Enum.GetValues(typeof(ELayer)).Length;
		m_CurrentTasks = new BBList<AnimationTaskBase>[LayerCount];
		m_CurrentTasksAccessors = new ReadOnlyCollection<AnimationTaskBase>[LayerCount];
		m_taskEventListeners = new BBList<IAnimationTaskEventListener>[LayerCount];
		m_stateEventListeners = new BBList<IAnimationStateEventListener>[LayerCount];
		for (int i = 0; i < LayerCount; ++i)
		{
			m_CurrentTasks[i] = new BBList<AnimationTaskBase>();
			m_CurrentTasksAccessors[i] = m_CurrentTasks[i].AsReadOnly();
			m_taskEventListeners[i] = new BBList<IAnimationTaskEventListener>();
			m_stateEventListeners[i] = new BBList<IAnimationStateEventListener>();
		}
		m_AnimationStateEvent = new AnimationStateEventArgs();
		m_AnimationTaskEventArgs = new AnimationTaskEventArgs();
	}

	static AnimationTaskManager()
	{
	}

	public int LayerCount { private set; get; }

	public void RegisterTaskEventListener(IAnimationTaskEventListener _listener, ELayer _layer)
	{
		// Registering a listener that is already on the layer does nothing, so each listener is
		// called once per event.
		if (!m_taskEventListeners[(int)_layer].Contains(_listener))
		{
			m_taskEventListeners[(int)_layer].Add(_listener);
		}
	}

	public void UnregisterTaskEventListener(IAnimationTaskEventListener _listener, ELayer _layer)
	{
		m_taskEventListeners[(int)_layer].Remove(_listener);
	}

	public void RegisterStateEventListener(IAnimationStateEventListener _listener, ELayer _layer)
	{
		if (!m_stateEventListeners[(int)_layer].Contains(_listener))
		{
			m_stateEventListeners[(int)_layer].Add(_listener);
		}
	}

	public void UnregisterStateEventListener(IAnimationStateEventListener _listener, ELayer _layer)
	{
		m_stateEventListeners[(int)_layer].Remove(_listener);
	}

	/// <summary>
	/// The tasks are canceled and the listeners dropped: the controller goes away.
	/// </summary>
	public void Detach()
	{
		// Canceling comes before clearing, so the listeners still receive the Canceled exit of
		// every task.
		Reset();
		for (int i = 0; i < LayerCount; ++i)
		{
			m_taskEventListeners[i].Clear();
			m_stateEventListeners[i].Clear();
		}
	}

	/// <summary>
	/// The tasks of the layer: the running one first, then those waiting for it.
	/// </summary>
	public ReadOnlyCollection<AnimationTaskBase> CurrentTasks(ELayer _layer)
	{
		return m_CurrentTasksAccessors[(int)_layer];
	}

	/// <summary>
	/// The task running on the layer, or null.
	/// </summary>
	public AnimationTaskBase CurrentTask(ELayer _layer)
	{
		BBList<AnimationTaskBase> tasks = m_CurrentTasks[(int)_layer];
		return tasks.Count > 0 ? tasks[0] : null;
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

	/// <summary>
	/// The task replaces the one running on its layer (which is canceled) and is entered.
	/// </summary>
	public void AddAnimationTask(AnimationTaskBase _task)
	{
		// Cancels the running task and anything queued behind it on the same layer, raising a
		// Canceled exit for each.
		Reset(_task.Layer);
		m_CurrentTasks[(int)_task.Layer].Add(_task);
		// The task is entered before the Entered event is raised, so listeners see it already
		// started.
		_task.OnEnter();
		OnAnimationTaskEnter(_task);
	}

	public void OnAnimationStateEnter(AnimationStateBase _animationState, AnimationTaskBase _animationTask)
	{
		m_AnimationStateEvent.AnimationState = _animationState;
		m_AnimationStateEvent.AnimationTask = _animationTask;
		m_AnimationStateEvent.ChangeType = EChangeType.Entered;
		RaiseStateEvent(_animationTask.Layer, AnimationStateEntered);
	}

	public void OnAnimationStateExit(AnimationStateBase _animationState, AnimationTaskBase _animationTask,
		bool _canceled)
	{
		m_AnimationStateEvent.AnimationState = _animationState;
		m_AnimationStateEvent.AnimationTask = _animationTask;
		m_AnimationStateEvent.ChangeType = _canceled ? EChangeType.Canceled : EChangeType.Exited;
		RaiseStateEvent(_animationTask.Layer, AnimationStateExited);
	}

	public void OnAnimationTaskEnter(AnimationTaskBase _animationTask)
	{
		m_AnimationTaskEventArgs.AnimationTask = _animationTask;
		m_AnimationTaskEventArgs.ChangeType = EChangeType.Entered;
		// Cleared on every enter because the shared args object may still carry true from an
		// earlier cancel.
		m_AnimationTaskEventArgs.Canceled = false;
		RaiseTaskEvent(_animationTask.Layer, AnimationTaskEntered);
	}

	public void OnAnimationTaskExit(AnimationTaskBase _animationTask, bool _canceled)
	{
		m_AnimationTaskEventArgs.AnimationTask = _animationTask;
		m_AnimationTaskEventArgs.ChangeType = _canceled ? EChangeType.Canceled : EChangeType.Exited;
		m_AnimationTaskEventArgs.Canceled = _canceled;
		RaiseTaskEvent(_animationTask.Layer, AnimationTaskExited);
	}

	/// <summary>
	/// Runs the task of each layer; a finished task is left and the next one of its layer entered.
	/// </summary>
	public void OnUpdate()
	{
		for (int layer = 0; layer < LayerCount; ++layer)
		{
			BBList<AnimationTaskBase> tasks = m_CurrentTasks[layer];
			if (tasks.Count == 0)
			{
				continue;
			}
			AnimationTaskBase task = tasks[0];
			if (!task.IsFinished)
			{
				task.OnUpdate();
			}
			// The head check covers a task whose own update replaced it through AddAnimationTask:
			// Reset has already exited it as canceled, so it must not be exited a second time.
			if (task.IsFinished && tasks.Count > 0 && tasks[0] == task)
			{
				// Removed before OnExit, so an AddAnimationTask made from its exit callbacks finds
				// the list without it and cannot cancel it a second time.
				tasks.RemoveAt(0);
				task.OnExit(false);
				OnAnimationTaskExit(task, false);
				task.OnDispose();
				// Example: with tasks A and B queued, A finishing leaves B at index 0, which is
				// entered in this same update and first updated on the next call.
				if (tasks.Count > 0)
				{
					tasks[0].OnEnter();
					OnAnimationTaskEnter(tasks[0]);
				}
			}
		}
	}

	private void RaiseTaskEvent(ELayer _layer, EventHandler<AnimationTaskEventArgs> _handler)
	{
		// C# subscribers are called first, whatever the layer, then the listeners registered for
		// the task's layer.
		if (_handler != null)
		{
			_handler(this, m_AnimationTaskEventArgs);
		}
		// ToArray snapshots the listeners, so one may unregister itself or others while the event
		// is dispatched.
		foreach (IAnimationTaskEventListener listener in m_taskEventListeners[(int)_layer].ToArray())
		{
			listener.OnAnimationTaskEvent(m_AnimationTaskEventArgs);
		}
	}

	private void RaiseStateEvent(ELayer _layer, EventHandler<AnimationStateEventArgs> _handler)
	{
		if (_handler != null)
		{
			_handler(this, m_AnimationStateEvent);
		}
		foreach (IAnimationStateEventListener listener in m_stateEventListeners[(int)_layer].ToArray())
		{
			listener.OnAnimationStateEvent(m_AnimationStateEvent);
		}
	}

	public void OnDrawGizmos()
	{
	}

	private void Reset(ELayer _layer)
	{
		BBList<AnimationTaskBase> tasks = m_CurrentTasks[(int)_layer];
		// Count is read again on each pass, so a task added to the layer by an exit callback is
		// canceled as well.
		while (tasks.Count > 0)
		{
			AnimationTaskBase task = tasks[0];
			// Removed before OnExit so that callbacks running during the exit no longer see it on
			// the layer.
			tasks.RemoveAt(0);
			task.OnExit(true);
			OnAnimationTaskExit(task, true);
			task.OnDispose();
		}
	}

	private void Reset()
	{
		for (int layer = 0; layer < LayerCount; ++layer)
		{
			Reset((ELayer)layer);
		}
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
			get { return m_AnimationTask; }
			set { m_AnimationTask = value; }
		}

		public EChangeType ChangeType
		{
			get { return m_ChangeType; }
			set { m_ChangeType = value; }
		}

		public bool Canceled
		{
			get { return m_Canceled; }
			set { m_Canceled = value; }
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
			get { return m_AnimationState; }
			set { m_AnimationState = value; }
		}

		public EChangeType ChangeType
		{
			get { return m_ChangeType; }
			set { m_ChangeType = value; }
		}

		public AnimationTaskBase AnimationTask
		{
			get { return m_animationTask; }
			set { m_animationTask = value; }
		}
	}

	public enum EChangeType
	{
		Entered,
		Exited,
		Canceled
	}

	/// <summary>
	/// The number of members sets LayerCount, and the order sets the order in which layers are
	/// updated and reset, Base first.
	/// </summary>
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

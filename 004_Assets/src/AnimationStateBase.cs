using System;
using System.Collections.Generic;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using UnityEngine;

/// <summary>
/// Base of all animation states. The task overloads of OnEnter and OnExit only do bookkeeping. The
/// controller overloads run the virtual hooks.
/// </summary>
public abstract class AnimationStateBase : AutoUpdateablesCarrier, IAnimation
{
	public AnimationController AnimationController
	{
        private set { m_AnimationController = value; }
        get { return m_AnimationController; }
	}

    public string ProfilerTag
    {
        private set { m_profilerTag = value; }
        get { return m_profilerTag; }
    }

	public bool IsEnabled
	{
		set { m_IsEnabled = value; }
	}

	public bool IsFinished
	{
		protected set { m_IsFinished = value; }
		get { return m_IsFinished; }
	}

    public AnimationStateType StateType
    {
        private set
        {
            m_StateType = value;
            // Setting the type also sets the profiler tag. For example, type Foo gives
            // "AnimationState.Foo".
            ProfilerTag = "AnimationState." + m_StateType;
        }
        get { return m_StateType; }
    }
	
	public AnimationTaskBase Task
	{
		set { m_task = value; }
	}

    /// <summary>
    /// The name of the animation (state) this state plays.
    /// </summary>
    public string AnimName
    {
        set { m_AnimName = value; }
        get { return m_AnimName; }
    }

    /// <summary>
    /// The tunable animation name; when it is set it overrides <see cref="AnimName"/>.
    /// </summary>
    public Tunable TunableAnimName
    {
        set { m_TunableAnimName = value; }
        get { return m_TunableAnimName; }
    }

    public bool IsAnimNameTunable
    {
        get { return m_TunableAnimName != null; }
    }

    /// <summary>
    /// The transitions that leave this state; a state without any is passed through at once by its task.
    /// </summary>
    public List<AnimatorStateMachineStatic.Transition> TransitionsOut
    {
        get { return m_TransitionsOut; }
    }

    /// <summary>
    /// True when the state runs its own OnEnter when its task enters it.
    /// </summary>
    public bool HandleStateEnter
    {
        set { m_HandleStateEnter = value; }
        get { return m_HandleStateEnter; }
    }

    /// <summary>
    /// True when the state runs its own OnExit when its task leaves it.
    /// </summary>
    public bool HandleStateExit
    {
        set { m_HandleStateExit = value; }
        get { return m_HandleStateExit; }
    }

    /// <summary>
    /// True when the state only carries a transition of its task and has no logic of its own.
    /// </summary>
    public bool IsTransitionTask
    {
        set { m_IsTransitionTask = value; }
        get { return m_IsTransitionTask; }
    }

    /// <summary>
    /// Position of the body when the state last synchronized its snapshot.
    /// </summary>
    public Vector3 BodySnapShotPosition
    {
        protected set { m_BodySnapShotPosition = value; }
        get { return m_BodySnapShotPosition; }
    }

    /// <summary>
    /// Rotation of the body when the state last synchronized its snapshot.
    /// </summary>
    public Quaternion BodySnapShotRotation
    {
        protected set { m_BodySnapShotRotation = value; }
        get { return m_BodySnapShotRotation; }
    }

    /// <summary>
    /// The base pose of the character the state animates.
    /// </summary>
    protected BasePose BasePose
    {
        get { return AnimationController.MovementControl.BasePose; }
    }

    /// <summary>
    /// Derives the type from the class name. AnimationStateFoo parses "Foo" against
    /// AnimationStateType, case-sensitively. If parsing fails, the tag keeps the whole class name,
    /// e.g. "AnimationState.AnimationStateFoo". This constructor does not set the controller.
    /// </summary>
    protected AnimationStateBase()
    {
        AnimationStateType stateType;
        string typeName = GetType().Name;
        if (typeName.StartsWith("AnimationState") && Enum.TryParse(typeName.Substring("AnimationState".Length), out stateType))
        {
            StateType = stateType;
        }
        else
        {
            ProfilerTag = "AnimationState." + typeName;
        }
    }

    protected AnimationStateBase( AnimationStateType _stateType, AnimationController _animationController )
    {
        StateType           = _stateType;
        AnimationController = _animationController;
    }

	public virtual void OnDrawGizmos()
	{
	}

    public virtual void CheckPreConditions()
    {
    }

    /// <summary>
    /// Checks the preconditions of the state for the task that holds it.
    /// </summary>
    public void CheckPreCondition(AnimationTaskBase _task)
    {
        // Binds the task before the hook runs, so overrides of CheckPreConditions see the current
        // task.
        m_task = _task;
        CheckPreConditions();
    }

    /// <summary>
    /// Checks the postconditions of the state for the task that holds it.
    /// </summary>
    public void CheckPostCondition(AnimationTaskBase _task)
    {
        m_task = _task;
        CheckPostConditions();
    }

    /// <summary>
    /// The task enters this state: the state is bound to the task and its controller.
    /// </summary>
    public virtual void OnEnter(AnimationTaskBase _task)
    {
        // The task must be non-null. This overload never calls the parameterless OnEnter hook.
        m_task = _task;
        AnimationController = _task.AnimationController;
        IsFinished = false;
        m_IsEnabled = true;
    }

    /// <summary>
    /// The state is entered on the given controller: runs the state's own enter logic.
    /// </summary>
    public void OnEnter(AnimationController _animationController)
    {
        // The controller is assigned before the hook because the overrides dereference
        // AnimationController.
        AnimationController = _animationController;
        OnEnter();
    }

    /// <summary>
    /// The task leaves this state.
    /// </summary>
    public virtual void OnExit(AnimationTaskBase _task, bool _isCanceled)
    {
        // Marks the state finished and disabled without calling OnExit(bool).
        m_task = _task;
        IsFinished = true;
        m_IsEnabled = false;
    }

    /// <summary>
    /// The state is left on the given controller: runs the state's own exit logic.
    /// </summary>
    public void OnExit(AnimationController _animationController, bool _isCanceled)
    {
        AnimationController = _animationController;
        OnExit(_isCanceled);
    }

    /// <summary>
    /// Records where the body of the task's character is now.
    /// </summary>
    public void SynchronizeCurrentBodySnapShot(AnimationTaskBase _task)
    {
        m_task = _task;
        // Falls back to the state's own controller. If neither exists, the previous snapshot stays
        // unchanged.
        AnimationController controller = _task.AnimationController ?? AnimationController;
        if (controller != null)
        {
            BodySnapShotPosition = controller.transform.position;
            BodySnapShotRotation = controller.transform.rotation;
        }
    }
	
	public virtual void OnEnter()
	{
	}

    public virtual void CheckPostConditions()
    {
    }

    public virtual void OnExit( bool _isCanceled )
	{
	}

	public virtual void OnUpdate()
	{
	}

    public virtual void OnDispose()
    {
    }

    private AnimationStateType m_StateType;
    private AnimationController m_AnimationController;
    private bool m_IsFinished;

    private bool m_IsEnabled;
    private string m_profilerTag;
    private AnimationTaskBase m_task;
    private string m_AnimName;
    private Tunable m_TunableAnimName;
    private readonly List<AnimatorStateMachineStatic.Transition> m_TransitionsOut = new List<AnimatorStateMachineStatic.Transition>();
    /// <summary>
    /// Both default to true, so a state runs its own enter and exit logic unless it is told
    /// otherwise.
    /// </summary>
    private bool m_HandleStateEnter = true;
    private bool m_HandleStateExit = true;
    private bool m_IsTransitionTask;
    private Vector3 m_BodySnapShotPosition;
    /// <summary>
    /// Identity default, because an all-zero Quaternion is not a valid rotation.
    /// </summary>
    private Quaternion m_BodySnapShotRotation = Quaternion.identity;
}

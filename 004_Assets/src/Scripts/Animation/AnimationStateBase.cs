using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using UnityEngine;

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
            ProfilerTag = "AnimationState." + m_StateType;
        }
        get { return m_StateType; }
    }
	
	public AnimationTaskBase Task
	{
		set { m_task = value; }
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
}

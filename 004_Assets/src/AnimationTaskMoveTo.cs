/*
 * Moves a character along a NavMeshPath as an animation task. The constructor copies the
 * Parameters bag in through OnUpdateTarget. OnEnter marks the task entered and starts the agent,
 * OnUpdate exits once the agent is missing or has arrived, and OnExit stops the agent and may
 * cross-fade to idle. The m_entered flag links these steps: OnUpdateTarget restarts the agent only
 * while the task is entered, and otherwise just stores the values for OnEnter. The state names
 * come from AnimationTaskPlayerMoveTo.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskMoveTo : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.MOVE_TO;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private bool m_resetAgentOnCancel;

	private EStartIdleAnimAfterTaskPolicy m_startIdleWhenFinishedPolicy;

	public static readonly AnimationTaskProperties Properties;

	private UnityEngine.NavMeshPath m_path;
	private float m_speed;
	/// <summary>
	/// Starts at float.MaxValue, but the constructor replaces it with
	/// Parameters.StoppingDistanceSq, which is 0 when that property was never set.
	/// </summary>
	private float m_stoppingDistanceSq = float.MaxValue;
	private bool m_entered;

	public AnimationTaskMoveTo(Parameters _parameters)
		: base(_parameters)
	{
		States.Add(new AnimationStateVanilla(AnimationTaskPlayerMoveTo.LocomotionAnimName));
		// m_entered is still false here, so this call only stores the values and the agent first
		// starts in OnEnter.
		OnUpdateTarget(_parameters.Path, _parameters.Speed, _parameters.ResetAgentOnCancel, _parameters.StartIdleWhenFinishedPolicy, _parameters.Accelerate, _parameters.StoppingDistanceSq);
	}

	/// <summary> The path the character follows. </summary>
	public UnityEngine.NavMeshPath Path
	{
		get { return m_path; }
	}

	/// <summary>
	/// The character goes on along another path: the task keeps running with it.
	/// </summary>
	public void OnUpdateTarget(UnityEngine.NavMeshPath _path, float _speed, bool _resetAgentOnCancel, EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy, bool _accelerate, float _stoppingDistanceSq = 3.40282347E+38f)
	{
		m_path = _path;
		m_speed = _speed;
		m_resetAgentOnCancel = _resetAgentOnCancel;
		m_startIdleWhenFinishedPolicy = _startIdleWhenFinishedPolicy;
		// A caller that omits the argument passes 3.40282347E+38f, which is float.MaxValue, the
		// field's starting value.
		m_stoppingDistanceSq = _stoppingDistanceSq;
		// Resets the finished flag so the task counts as running again toward the new path.
		IsFinished = false;
		if (m_entered)
		{
			StartAgent(m_path, m_speed);
		}
	}

	public override void OnEnter()
	{
		base.OnEnter();
		m_entered = true;
		IsFinished = false;
		StartAgent(m_path, m_speed);
	}

	/// <summary>
	/// The task ends when the agent has walked the path (or come within the stopping distance of its end).
	/// </summary>
	public override void OnUpdate()
	{
		base.OnUpdate();
		UnityEngine.NavMeshAgent agent = Agent;
		// A missing agent ends the task at once, because there is nothing whose arrival could be
		// checked.
		if (agent == null || AgentArrived(agent, m_stoppingDistanceSq))
		{
			Exit();
		}
	}

	public override void OnExit(bool _isCanceled)
	{
		base.OnExit(_isCanceled);
		// Cleared first, so an OnUpdateTarget call after exit only stores its path and does not
		// move the agent.
		m_entered = false;
		// Finish calls StopAgent. A cancel with ResetAgentOnCancel true calls StopAgent. A cancel
		// with it false leaves StopAgent uncalled.
		if (!_isCanceled || m_resetAgentOnCancel)
		{
			StopAgent();
		}
		if (!_isCanceled && m_startIdleWhenFinishedPolicy == EStartIdleAnimAfterTaskPolicy.Yes)
		{
			CrossFade(AnimationTaskPlayerMoveTo.IdleAnimName);
		}
	}

	public class Parameters : AnimationTaskParameters
	{
		public Parameters()
			: base(sTaskType)
		{
		}

		private UnityEngine.NavMeshPath m_path;

		private bool m_accelerate;

		private float m_speed;

		private bool m_resetAgentOnCancel;

		private float m_stoppingDistanceSq;

		private EStartIdleAnimAfterTaskPolicy m_startIdleWhenFinishedPolicy;

		public UnityEngine.NavMeshPath Path
		{
			get { return m_path; }
			set { m_path = value; }
		}

		public bool Accelerate
		{
			get { return m_accelerate; }
			set { m_accelerate = value; }
		}

		public float Speed
		{
			get { return m_speed; }
			set { m_speed = value; }
		}

		public bool ResetAgentOnCancel
		{
			get { return m_resetAgentOnCancel; }
			set { m_resetAgentOnCancel = value; }
		}

		public float StoppingDistanceSq
		{
			get { return m_stoppingDistanceSq; }
			set { m_stoppingDistanceSq = value; }
		}

		public EStartIdleAnimAfterTaskPolicy StartIdleWhenFinishedPolicy
		{
			get { return m_startIdleWhenFinishedPolicy; }
			set { m_startIdleWhenFinishedPolicy = value; }
		}
	}
}

using UnityEngine;

public class AnimationTaskPlayerMoveTo : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.PLAYER_MOVE_TO;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private bool m_ResetAgentOnCancel;

	private EStartIdleAnimAfterTaskPolicy m_startIdleWhenFinishedPolicy;

	public static readonly AnimationTaskProperties Properties;

	/// <summary> The animation state the character runs in while it follows the path. </summary>
	public const string LocomotionAnimName = "Locomotion";

	/// <summary> The animation state the character stands in once it has arrived, when the task is asked to. </summary>
	public const string IdleAnimName = "Idle";

	private UnityEngine.NavMeshPath m_path;
	private float m_speed;
	private bool m_enableFacing;
	private UnityEngine.Vector3 m_facingDirection;
	/// <summary>
	/// Always overwritten by the constructor through OnUpdateTarget; an unset
	/// Parameters.StoppingDistanceSq passes 0, not this value.
	/// </summary>
	private float m_stoppingDistanceSq = float.MaxValue;
	/// <summary>
	/// True between OnEnter and OnExit; OnUpdateTarget restarts the agent only while it is set.
	/// </summary>
	private bool m_entered;

	public AnimationTaskPlayerMoveTo(Parameters _parameters)
		: base(_parameters)
	{
		States.Add(new AnimationStateVanilla(LocomotionAnimName));
		// m_entered is still false here, so this only stores the target and OnEnter starts the
		// agent.
		OnUpdateTarget(_parameters.Path, _parameters.Speed, _parameters.EnableFacing, _parameters.FacingDirection, _parameters.ResetAgentOnCancel, _parameters.StartIdleWhenFinishedPolicy, _parameters.StoppingDistanceSq);
	}

	/// <summary> The path the player follows. </summary>
	public UnityEngine.NavMeshPath Path
	{
		get { return m_path; }
	}

	/// <summary>
	/// The player goes on along another path (a new tap while running): the task keeps running with it.
	/// </summary>
	public void OnUpdateTarget(UnityEngine.NavMeshPath _path, float _speed, bool _enableFacing, UnityEngine.Vector3 _facingDirection, bool _resetAgentOnCancel, EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy, float _stoppingDistanceSq = 3.40282347E+38f)
	{
		m_path = _path;
		m_speed = _speed;
		m_enableFacing = _enableFacing;
		m_facingDirection = _facingDirection;
		m_ResetAgentOnCancel = _resetAgentOnCancel;
		m_startIdleWhenFinishedPolicy = _startIdleWhenFinishedPolicy;
		m_stoppingDistanceSq = _stoppingDistanceSq;
		// Cleared so a task that had already finished keeps running along the new path.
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
	/// The task ends when the agent has walked the path (or come within the stopping distance of its end); the
	/// player then turns to the facing direction, if one was given.
	/// </summary>
	public override void OnUpdate()
	{
		base.OnUpdate();
		NavMeshAgent agent = Agent;
		// Without an agent the task can never arrive, so it ends at once.
		if (agent == null)
		{
			Exit();
			return;
		}
		if (!AgentArrived(agent, m_stoppingDistanceSq))
		{
			return;
		}
		// A zero facing direction skips the turn; y is dropped so the player only turns about the
		// vertical axis.
		if (m_enableFacing && m_facingDirection.sqrMagnitude > 0f)
		{
			agent.transform.rotation = Quaternion.LookRotation(new Vector3(m_facingDirection.x, 0f, m_facingDirection.z));
		}
		Exit();
	}

	public override void OnExit(bool _isCanceled)
	{
		base.OnExit(_isCanceled);
		m_entered = false;
		// A normal finish always stops the agent; a cancel stops it only when ResetAgentOnCancel
		// is set.
		if (!_isCanceled || m_ResetAgentOnCancel)
		{
			StopAgent();
		}
		// Idle is played only after a normal finish and when the policy is Yes.
		if (!_isCanceled && m_startIdleWhenFinishedPolicy == EStartIdleAnimAfterTaskPolicy.Yes)
		{
			CrossFade(IdleAnimName);
		}
	}

	public class Parameters : AnimationTaskParameters
	{
		public Parameters()
			: base(sTaskType)
		{
		}

		private UnityEngine.NavMeshPath m_path;

		private float m_speed;

		private UnityEngine.Vector3 m_facingDirection;

		private bool m_enableFacing;

		private bool m_resetAgentOnCancel;

		private float m_stoppingDistanceSq;

		private EStartIdleAnimAfterTaskPolicy m_startIdleWhenFinishedPolicy;

		public UnityEngine.NavMeshPath Path
		{
			get { return m_path; }
			set { m_path = value; }
		}

		public float Speed
		{
			get { return m_speed; }
			set { m_speed = value; }
		}

		public UnityEngine.Vector3 FacingDirection
		{
			get { return m_facingDirection; }
			set { m_facingDirection = value; }
		}

		public bool EnableFacing
		{
			get { return m_enableFacing; }
			set { m_enableFacing = value; }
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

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
	private float m_stoppingDistanceSq = float.MaxValue;
	private bool m_entered;

	public AnimationTaskMoveTo(Parameters _parameters)
		: base(_parameters)
	{
		States.Add(new AnimationStateVanilla(AnimationTaskPlayerMoveTo.LocomotionAnimName));
		OnUpdateTarget(_parameters.Path, _parameters.Speed, _parameters.ResetAgentOnCancel, _parameters.StartIdleWhenFinishedPolicy, _parameters.Accelerate, _parameters.StoppingDistanceSq);
	}

	/// <summary> The navigation agent that walks the character along the path. </summary>
	private UnityEngine.NavMeshAgent Agent
	{
		get { return AnimationController != null ? AnimationController.GetComponent<UnityEngine.NavMeshAgent>() : null; }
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
		m_stoppingDistanceSq = _stoppingDistanceSq;
		IsFinished = false;
		if (m_entered)
		{
			StartAgent();
		}
	}

	public override void OnEnter()
	{
		base.OnEnter();
		m_entered = true;
		IsFinished = false;
		StartAgent();
	}

	/// <summary>
	/// The task ends when the agent has walked the path (or come within the stopping distance of its end).
	/// </summary>
	public override void OnUpdate()
	{
		base.OnUpdate();
		UnityEngine.NavMeshAgent agent = Agent;
		if (agent == null || !agent.hasPath
			|| m_stoppingDistanceSq < float.MaxValue && (agent.pathEndPosition - agent.transform.position).sqrMagnitude <= m_stoppingDistanceSq)
		{
			Exit();
		}
	}

	public override void OnExit(bool _isCanceled)
	{
		base.OnExit(_isCanceled);
		m_entered = false;
		UnityEngine.NavMeshAgent agent = Agent;
		if (agent != null && (!_isCanceled || m_resetAgentOnCancel))
		{
			agent.ResetPath();
		}
		if (!_isCanceled && m_startIdleWhenFinishedPolicy == EStartIdleAnimAfterTaskPolicy.Yes && AnimationController.Animator != null)
		{
			AnimationController.Animator.CrossFade(AnimationTaskPlayerMoveTo.IdleAnimName, 0.1f, 0);
		}
	}

	private void StartAgent()
	{
		UnityEngine.NavMeshAgent agent = Agent;
		if (agent == null || m_path == null)
		{
			return;
		}
		if (m_speed > 0f)
		{
			agent.speed = m_speed;
		}
		agent.SetPath(m_path);
		agent.Resume();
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

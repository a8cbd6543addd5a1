using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskMoveTo : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.MOVE_TO;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private bool m_resetAgentOnCancel;

	private EStartIdleAnimAfterTaskPolicy m_startIdleWhenFinishedPolicy;

	public static readonly AnimationTaskProperties Properties;

	public void OnUpdateTarget(UnityEngine.NavMeshPath _path, float _speed, bool _resetAgentOnCancel, EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy, bool _accelerate, float _stoppingDistanceSq = 3.40282347E+38f)
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private UnityEngine.NavMeshPath m_path;

		private bool m_accelerate;

		private float m_speed;

		private bool m_resetAgentOnCancel;

		private float m_stoppingDistanceSq;

		private EStartIdleAnimAfterTaskPolicy m_startIdleWhenFinishedPolicy;

		public UnityEngine.NavMeshPath Path
		{
			set
			{
			}
		}

		public bool Accelerate
		{
			set
			{
			}
		}

		public float Speed
		{
			set
			{
			}
		}

		public bool ResetAgentOnCancel
		{
			set
			{
			}
		}

		public float StoppingDistanceSq
		{
			set
			{
			}
		}

		public EStartIdleAnimAfterTaskPolicy StartIdleWhenFinishedPolicy
		{
			set
			{
			}
		}
	}
}

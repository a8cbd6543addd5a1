using UnityEngine;

public class AnimationTaskPlayerMoveTo : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.PLAYER_MOVE_TO;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private bool m_ResetAgentOnCancel;

	private EStartIdleAnimAfterTaskPolicy m_startIdleWhenFinishedPolicy;

	public static readonly AnimationTaskProperties Properties;

	public void OnUpdateTarget(UnityEngine.NavMeshPath _path, float _speed, bool _enableFacing, UnityEngine.Vector3 _facingDirection, bool _resetAgentOnCancel, EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy, float _stoppingDistanceSq = 3.40282347E+38f)
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private UnityEngine.NavMeshPath m_path;

		private float m_speed;

		private UnityEngine.Vector3 m_facingDirection;

		private bool m_enableFacing;

		private bool m_resetAgentOnCancel;

		private float m_stoppingDistanceSq;

		private EStartIdleAnimAfterTaskPolicy m_startIdleWhenFinishedPolicy;

		public UnityEngine.NavMeshPath Path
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

		public UnityEngine.Vector3 FacingDirection
		{
			set
			{
			}
		}

		public bool EnableFacing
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

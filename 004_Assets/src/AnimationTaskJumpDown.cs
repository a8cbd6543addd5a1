using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

public class AnimationTaskJumpDown : AnimationTaskBase, Assets.Scripts.Animation.IAnimation, Assets.Scripts.Animation.IParcourAnimation
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_JUMP_DOWN;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	public static float LandOffset = 0;
	public static readonly AnimationTaskProperties Properties;

	public float Height { private set; get; }

	public OffMeshLinkEntity OffMeshLinkEntity { private set; get; }

	/// <summary> The animation state the character jumps down in. </summary>
	public const string JumpDownAnimName = "JumpDown";

	/// <summary> The share of the jump animation spent reaching the edge; the rest falls to the link's end. </summary>
	public const float EdgeShare = 0.25f;

	private Vector3 m_approachStart;
	private Vector3 m_edge;
	private Vector3 m_landing;

	/// <summary>
	/// The character jumps down the off-mesh link: from where it stands to the link's start (the edge), then down to
	/// its end.
	/// </summary>
	public AnimationTaskJumpDown(Parameters _parameters)
		: base(_parameters)
	{
		// OffMeshLink must be set and must carry an OffMeshLink component, because its start and
		// end transforms are read here.
		OffMeshLinkEntity = _parameters.OffMeshLink;
		OffMeshLink link = OffMeshLinkEntity.GetComponent<OffMeshLink>();
		m_edge = link.startTransform.position;
		// LandOffset is static, so one value lifts the landing of every jump-down. At 0 the
		// character lands on the link's end.
		m_landing = link.endTransform.position + new Vector3(0.0f, LandOffset, 0.0f);
		// This is the drop from edge to landing: an edge at y 3 and a landing at y 1 give 2. It is
		// negative when the link ends higher.
		Height = m_edge.y - m_landing.y;
		States.Add(new AnimationStateVanilla(JumpDownAnimName));
	}

	public override void OnEnter()
	{
		base.OnEnter();
		// The run-up starts where the character stands when the task begins, not where it stood at
		// construction.
		m_approachStart = AnimationController.transform.position;
		// The agent is stopped because every update below sets the transform by hand.
		StopAgent();
	}

	/// <summary>
	/// The character runs to the edge, then falls to the landing: across at even speed, down as a fall does (the
	/// square of the time); the task ends when it has landed.
	/// </summary>
	public override void OnUpdate()
	{
		// The clamp keeps a state played past its end (time over 1) from overshooting the landing.
		float progress = Mathf.Clamp01(StateNormalizedTime);
		Vector3 position = CrossingPosition(m_approachStart, m_edge, m_landing, EdgeShare, progress);
		if (progress >= EdgeShare)
		{
			// The fall runs from 0 to 1 over the rest of the animation. With EdgeShare 0.25 and
			// progress 0.625, fall is 0.5, so the drop so far is Height * 0.25.
			float fall = (progress - EdgeShare) / (1.0f - EdgeShare);
			// Only y is replaced; x and z stay as CrossingPosition gave them.
			position.y = m_edge.y - Height * fall * fall;
		}
		AnimationController.transform.position = position;
		if (progress >= 1.0f)
		{
			Exit();
		}
	}

	public override void OnExit(bool _isCanceled)
	{
		base.OnExit(_isCanceled);
		if (!_isCanceled)
		{
			// A normal finish puts the character exactly on the landing. A canceled jump leaves it
			// where the last update put it.
			PlaceCharacter(m_landing);
		}
	}

	public class Parameters : AnimationTaskParameters
	{
		private OffMeshLinkEntity m_OffMeshLink;

		public Parameters()
			: base(sTaskType)
		{
		}

		public OffMeshLinkEntity OffMeshLink
		{
			get { return m_OffMeshLink; }
			set
			{
				m_OffMeshLink = value;
			}
		}
	}
}

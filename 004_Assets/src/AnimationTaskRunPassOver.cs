using UnityEngine;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskRunPassOver : AnimationTaskBase, IAnimatorEventListener
{
	public bool OnAnimatorEvent(AnimatorEvent _event)
	{
		return false;
	}

	public const AnimationTaskType sTaskType = AnimationTaskType.RUN_PASS_OVER;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	public static readonly AnimationTaskProperties Properties;

	private OffMeshLinkEntity m_link;

	private bool m_passedEdge;

	private bool m_beforeMatching;

	private bool m_askMatch;

	private AvatarTarget m_matchBodyPart;

	private HumanBodyBones m_matchBone;

	private Transform m_matchTransform;

	private static MatchTargetWeightMask s_weightMask;

	public static float TargetDistanceToWall;

	public static float LandOffset;

	/// <summary> The animation state the character passes over the obstacle in. </summary>
	public const string PassOverAnimName = "RunPassOver";

	/// <summary> The share of the animation spent running to the obstacle; the rest passes over it. </summary>
	public const float EdgeShare = 0.25f;

	private Vector3 m_approachStart;
	private Vector3 m_edge;
	private Vector3 m_landing;

	/// <summary>
	/// The character runs over the obstacle of the off-mesh link: to the link's start, then over to its end.
	/// </summary>
	public AnimationTaskRunPassOver(Parameters _parameters)
		: base(_parameters)
	{
		m_link = _parameters.OffMeshLink;
		OffMeshLink link = m_link.GetComponent<OffMeshLink>();
		m_edge = link.startTransform.position;
		// LandOffset is read once, here, and raises the landing on the world y axis.
		m_landing = link.endTransform.position + new Vector3(0.0f, LandOffset, 0.0f);
		States.Add(new AnimationStateVanilla(PassOverAnimName));
	}

	public override void OnEnter()
	{
		base.OnEnter();
		// Taken on enter rather than in the constructor, since the character may move in between.
		m_approachStart = AnimationController.transform.position;
		m_passedEdge = false;
		// The agent is stopped so it does not move the character while OnUpdate places it
		// directly.
		StopAgent();
	}

	public override void OnExit(bool _isCanceled)
	{
		base.OnExit(_isCanceled);
		if (!_isCanceled)
		{
			// A normal finish snaps the character onto the landing; a cancel leaves it where it
			// is.
			PlaceCharacter(m_landing);
		}
	}

	public override void OnDispose()
	{
	}

	private void TryStartMatching()
	{
	}

	/// <summary>
	/// The character runs to the obstacle, then over it to the landing, facing the way it passes; the task ends when
	/// it has landed.
	/// </summary>
	public override void OnUpdate()
	{
		// Clamped so the value given to CrossingPosition stays within 0..1 when normalized time
		// passes 1.
		float progress = Mathf.Clamp01(StateNormalizedTime);
		Transform character = AnimationController.transform;
		// With EdgeShare 0.25, progress 0.1 is still the run-up and 0.3 is past the edge.
		m_passedEdge = progress >= EdgeShare;
		character.position = CrossingPosition(m_approachStart, m_edge, m_landing, EdgeShare, progress);
		// Faces from the edge towards the landing for the whole task, run-up included.
		TurnTowards(character, m_landing - m_edge);
		if (progress >= 1.0f)
		{
			Exit();
		}
	}

	public class Parameters : AnimationTaskParameters
	{
		private OffMeshLinkEntity m_offMeshLink;

		public Parameters()
			: base(sTaskType)
		{
		}

		public OffMeshLinkEntity OffMeshLink
		{
			get { return m_offMeshLink; }
			set
			{
				m_offMeshLink = value;
			}
		}
	}
}

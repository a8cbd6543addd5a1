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

	public override void OnEnter()
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}

	public override void OnDispose()
	{
	}

	private void TryStartMatching()
	{
	}

	public override void OnUpdate()
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private OffMeshLinkEntity m_offMeshLink;

		public OffMeshLinkEntity OffMeshLink
		{
			set
			{
			}
		}
	}
}

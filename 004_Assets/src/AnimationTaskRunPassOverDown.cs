/*
 * Animation task of type RUN_PASS_OVER_DOWN for an off-mesh link, set up from an OffMeshLinkEntity
 * in its Parameters and a write-only Height. It listens for animator events and answers false to
 * each. It holds target-matching state: a body part, a bone and a transform, plus a static weight
 * mask and a static LandOffset that all instances share.
 */
using UnityEngine;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskRunPassOverDown : AnimationTaskBase, IAnimatorEventListener
{
	public bool OnAnimatorEvent(AnimatorEvent _event)
	{
		return false;
	}

	public const AnimationTaskType sTaskType = AnimationTaskType.RUN_PASS_OVER_DOWN;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	public static readonly AnimationTaskProperties Properties;

	private OffMeshLinkEntity m_link;

	private bool m_passedEdge;

	private bool m_askMatch;

	private Transform m_matchTransform;

	private AvatarTarget m_matchBodyPart;

	private static MatchTargetWeightMask s_weightMask;

	private HumanBodyBones m_matchBone;

	private float m_height;

	public static float LandOffset;

	public float Height
	{
		set
		{
		}
	}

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

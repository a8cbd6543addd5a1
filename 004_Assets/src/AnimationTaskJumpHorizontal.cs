/*
 * Declares a horizontal jump task reporting ANIMATION_TASK_JUMP_HORIZONTAL, with a Height and an
 * off-mesh link entity that only the task can set; Parameters takes the link through a write-only
 * property.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

public class AnimationTaskJumpHorizontal : AnimationTaskBase, Assets.Scripts.Animation.IAnimation, Assets.Scripts.Animation.IParcourAnimation
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_JUMP_HORIZONTAL;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	public static readonly AnimationTaskProperties Properties = null;

	public float Height { private set; get; }

	public OffMeshLinkEntity OffMeshLinkEntity { private set; get; }

	public class Parameters : AnimationTaskParameters
	{
		private OffMeshLinkEntity m_OffMeshLink;

		public OffMeshLinkEntity OffMeshLink
		{
			set
			{
			}
		}
	}
}

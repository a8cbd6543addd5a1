/*
 * Declares a jump-down-anywhere task that reports ANIMATION_TASK_JUMP_DOWN_ANYWHERE, exposes a
 * read-only Height and holds a Messenger jump event; Parameters takes that event through a
 * write-only property.
 */
using Assets.Scripts.Mission.Utilities;
using Messenger = SolraDor.Messenger;
using UnityEngine;

public class AnimationTaskJumpDownAnywhere : AnimationTaskBase, Assets.Scripts.Animation.IAnimation, Assets.Scripts.Animation.IParcourAnimation
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_JUMP_DOWN_ANYWHERE;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	public static readonly AnimationTaskProperties Properties = null;
	private Messenger.JumpAnywhereEvent m_event;

	/// <summary>
	/// Height can be set only inside the task.
	/// </summary>
	public float Height { private set; get; }

	public class Parameters : AnimationTaskParameters
	{
		private Messenger.JumpAnywhereEvent m_jumpAnywhereEvt;

		public Messenger.JumpAnywhereEvent JumpAnywhereEvent
		{
			set
			{
			}
		}
	}
}

using Assets.Scripts.Mission.Logic.Navigation;
using Assets.Scripts.Mission.Utilities;
using Messenger = SolraDor.Messenger;
using UnityEngine;
using Assets.Scripts.Mission.Logic.Component.Parkour;
using Assets.Scripts.Mission.Logic.Parkour;
using Assets.Scripts.Mission.Logic.Utils;

public class AnimationTaskJumpDownAnywhere : AnimationTaskBase, Assets.Scripts.Animation.IAnimation, Assets.Scripts.Animation.IParcourAnimation
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_JUMP_DOWN_ANYWHERE;
	public static readonly AnimationTaskProperties Properties = null;
	private Messenger.JumpAnywhereEvent m_event;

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

using Assets.Scripts.Mission.Logic.Entities.Player;

namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskStickyBombPanic : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.StickyBombPanic;

		public static readonly AnimationTaskProperties Properties;

		public override void OnUpdate()
		{
		}
	}
}

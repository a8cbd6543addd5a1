
/*
 * Animation task of type StickyBombPanic, made of its task type, static Properties and an OnUpdate
 * override.
 */
namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskStickyBombPanic : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.StickyBombPanic;
		public override AnimationTaskType TaskType { get { return sTaskType; } }

		public static readonly AnimationTaskProperties Properties;

		public override void OnUpdate()
		{
		}
	}
}

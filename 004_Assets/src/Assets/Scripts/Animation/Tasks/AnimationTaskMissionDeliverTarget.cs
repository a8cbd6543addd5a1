/*
 * Declares the delivery task for the target side, which reports
 * ANIMATION_TASK_MISSION_DELIVERY_TARGET and overrides only enter and exit.
 */
namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskMissionDeliverTarget : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_MISSION_DELIVERY_TARGET;
		public override AnimationTaskType TaskType { get { return sTaskType; } }
		public static readonly AnimationTaskProperties Properties = null;

		public override void OnEnter()
		{
		}

		public override void OnExit(bool _isCanceled)
		{
		}
	}
}

/*
 * Animation task of type SurgeOfFury, whose Parameters name its target by EntityId through a
 * write-only TargetEntityId property; the task itself adds its type and static Properties.
 */
using Assets.Scripts.Mission.Logic;

namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskSurgeOfFury : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.SurgeOfFury;
		public override AnimationTaskType TaskType { get { return sTaskType; } }

		public static readonly AnimationTaskProperties Properties;

		public class Parameters : AnimationTaskParameters
		{
			private EntityId m_entityId;

			public EntityId TargetEntityId
			{
				set
				{
				}
			}
		}
	}
}

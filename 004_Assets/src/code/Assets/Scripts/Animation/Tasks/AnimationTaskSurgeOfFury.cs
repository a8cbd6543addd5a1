using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities.Player;

namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskSurgeOfFury : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.SurgeOfFury;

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

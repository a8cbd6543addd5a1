/*
 * Animation task of type PushInstigator, whose Parameters name a target entity by EntityId through
 * a write-only Target property.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskPushInstigator : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.PushInstigator;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	public static readonly AnimationTaskProperties Properties;

	public class Parameters : AnimationTaskParameters
	{
		private EntityId m_target;

		public EntityId Target
		{
			set
			{
			}
		}
	}
}

/*
 * Counterpart of PushInstigator, of task type PushTarget: its Parameters name the instigator
 * entity by EntityId through a write-only property.
 */
using Assets.Scripts.Mission.Logic;

public class AnimationTaskPushTarget : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.PushTarget;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	public static readonly AnimationTaskProperties Properties;

	public class Parameters : AnimationTaskParameters
	{
		private EntityId m_instigator;

		public EntityId Instigator
		{
			set
			{
			}
		}
	}
}

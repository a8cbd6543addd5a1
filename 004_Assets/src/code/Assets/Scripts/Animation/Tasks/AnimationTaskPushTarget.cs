using Assets.Scripts.Mission.Logic;

public class AnimationTaskPushTarget : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.PushTarget;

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

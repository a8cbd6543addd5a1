namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskUnsheathWeapon : AnimationTaskSimpleUpperbodyBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.UnsheathWeapon;

		public static readonly AnimationTaskProperties Properties;
	}
}

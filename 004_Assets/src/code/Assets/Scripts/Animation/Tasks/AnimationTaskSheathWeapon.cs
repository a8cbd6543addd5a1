namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskSheathWeapon : AnimationTaskSimpleUpperbodyBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.SheathWeapon;

		public static readonly AnimationTaskProperties Properties;
	}
}

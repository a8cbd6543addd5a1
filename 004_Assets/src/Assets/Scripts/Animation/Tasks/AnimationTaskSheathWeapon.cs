/*
 * Upper-body task of type SheathWeapon on AnimationTaskSimpleUpperbodyBase, contributing only its
 * task type and static Properties.
 */
namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskSheathWeapon : AnimationTaskSimpleUpperbodyBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.SheathWeapon;
		public override AnimationTaskType TaskType { get { return sTaskType; } }

		public static readonly AnimationTaskProperties Properties;
	}
}

/*
 * Upper-body task of type UnsheathWeapon on AnimationTaskSimpleUpperbodyBase, contributing only
 * its task type and static Properties.
 */
namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskUnsheathWeapon : AnimationTaskSimpleUpperbodyBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.UnsheathWeapon;
		public override AnimationTaskType TaskType { get { return sTaskType; } }

		public static readonly AnimationTaskProperties Properties;
	}
}

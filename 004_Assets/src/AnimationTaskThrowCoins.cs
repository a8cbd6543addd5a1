/// <summary>
/// Upper-body task of type ThrowCoins built on AnimationTaskSimpleUpperbodyBase, adding only its
/// type and static Properties.
/// </summary>
public class AnimationTaskThrowCoins : AnimationTaskSimpleUpperbodyBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ThrowCoins;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	public static readonly AnimationTaskProperties Properties;
}

public class AnimationTaskThrowCoins : AnimationTaskSimpleUpperbodyBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ThrowCoins;

	public static readonly AnimationTaskProperties Properties;
}

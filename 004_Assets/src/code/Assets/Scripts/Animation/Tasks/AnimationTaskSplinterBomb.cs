public class AnimationTaskSplinterBomb : AnimationTaskSimpleUpperbodyBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.SplinterBomb;

	public static readonly AnimationTaskProperties Properties;
}

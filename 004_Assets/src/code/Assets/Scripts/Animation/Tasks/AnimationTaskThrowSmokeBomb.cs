public class AnimationTaskThrowSmokeBomb : AnimationTaskSimpleUpperbodyBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ThrowSmokeBomb;

	public static readonly AnimationTaskProperties Properties;
}

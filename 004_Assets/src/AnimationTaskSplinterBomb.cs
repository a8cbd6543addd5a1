/// <summary>
/// Upper-body task of type SplinterBomb built on AnimationTaskSimpleUpperbodyBase, adding only its
/// type and static Properties.
/// </summary>
public class AnimationTaskSplinterBomb : AnimationTaskSimpleUpperbodyBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.SplinterBomb;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	public static readonly AnimationTaskProperties Properties;
}

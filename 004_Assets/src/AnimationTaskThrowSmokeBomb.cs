/// <summary>
/// Upper-body task of type ThrowSmokeBomb built on AnimationTaskSimpleUpperbodyBase, adding only
/// its type and static Properties.
/// </summary>
public class AnimationTaskThrowSmokeBomb : AnimationTaskSimpleUpperbodyBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ThrowSmokeBomb;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	public static readonly AnimationTaskProperties Properties;
}

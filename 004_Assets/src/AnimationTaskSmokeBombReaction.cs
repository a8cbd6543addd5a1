
/// <summary>
/// Animation task of type SmokeBombReaction with its own state-entered handler for the animator
/// state machine and a root-motion flag kept in m_rootMotion.
/// </summary>
public class AnimationTaskSmokeBombReaction : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.SmokeBombReaction;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private bool m_rootMotion;

	public static readonly AnimationTaskProperties Properties;

	private void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
	{
	}

	public override void OnEnter()
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}
}

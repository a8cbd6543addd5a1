using Assets.Scripts.Mission.Logic.Entities.Player;
using Assets.Scripts.Mission.Notifications;

public class AnimationTaskSmokeBombReaction : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.SmokeBombReaction;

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

/*
 * Animation task of type Stunned, aimed at a Character that comes through Parameters.Target and is
 * held read-only in m_target. Two static state hashes, one for each foot, name the stunned
 * animator states. The task also handles state-entered events and keeps a root-motion flag.
 */
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskStunned : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.Stunned;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private static readonly AnimatorStateMachineStatic.StateHashValue StateStunnedFootr;

	private static readonly AnimatorStateMachineStatic.StateHashValue StateStunnedFootl;

	private bool m_rootMotion;

	private readonly Character m_target;

	public static readonly AnimationTaskProperties Properties;

	private void OnStateEntered(object _sender, AnimatorStateMachine.StateEventArgs _event)
	{
	}

	public override void OnEnter()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private Character m_target;

		public Character Target
		{
			set
			{
			}
		}
	}
}

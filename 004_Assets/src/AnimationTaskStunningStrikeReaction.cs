/*
 * Animation task of type StunningStrikeReaction for a target Character, passed through
 * Parameters.Target and held read-only. It has a root-motion flag and its own OnEnter, OnUpdate
 * and OnExit overrides.
 */
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskStunningStrikeReaction : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.StunningStrikeReaction;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private readonly Character m_target;

	private bool m_rootMotion;

	public static readonly AnimationTaskProperties Properties;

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

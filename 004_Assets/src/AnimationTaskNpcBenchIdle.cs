/*
 * Animation task of type NpcBenchIdle tied to a Bench seat: its Parameters take a Seat, and the
 * task keeps one in m_seat along with a first-update flag.
 */
using static Assets.Scripts.Mission.Logic.Entities.Bench;

public class AnimationTaskNpcBenchIdle : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.NpcBenchIdle;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private Seat m_seat;

	private bool m_firstUpdate;

	public static readonly AnimationTaskProperties Properties;

	public override void OnUpdate()
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private Seat m_seat;

		public Seat Seat
		{
			set
			{
			}
		}
	}
}

/*
 * Per-node runtime data that adds a start time to the return code kept by SimpleRuntimeData.
 */
using SharedBaseLib;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.BehaviorRuntimeData
{
	public class TimerRuntimeData : SimpleRuntimeData
	{
		private float m_startTime;

		public TimerRuntimeData()
		{
		}

		public float StartTime
		{
			set
			{
			}
		}
	}
}

/*
 * Per-node runtime data that adds an integer counter to the return code kept by SimpleRuntimeData,
 * and overrides Reset.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.BehaviorRuntimeData
{
	public class CounterRuntimeData : SimpleRuntimeData
	{
		private int m_counter;

		public CounterRuntimeData()
		{
		}

		public int Counter
		{
			set
			{
			}
		}

		public override void Reset()
		{
		}
	}
}

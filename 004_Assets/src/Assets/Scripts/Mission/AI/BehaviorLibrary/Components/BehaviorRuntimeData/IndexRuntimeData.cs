/*
 * Per-node runtime data that adds a short index to the return code, with -1 as the invalid index.
 * It also has a readonly reset value, which only the constructor can set.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.BehaviorRuntimeData
{
	public class IndexRuntimeData : SimpleRuntimeData
	{
		public const short InvalidIndex = -1;

		private readonly short m_resetValue;

		private short m_index;

		public IndexRuntimeData(bool _restWithInvalid)
		{
		}

		public short Index
		{
			set
			{
			}
		}

		public override void Reset()
		{
		}

		public void ResetIndex()
		{
		}
	}
}

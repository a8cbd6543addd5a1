
/*
 * The basic per-node runtime data. It holds the node's return code, and Reset, which subclasses
 * override, puts that code back to NotCalled.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.BehaviorRuntimeData
{
	public class SimpleRuntimeData : IBehaviorRuntimeData
	{
		private BehaviorReturnCode m_returnCode;

		public SimpleRuntimeData()
		{
		}

		public BehaviorReturnCode ReturnCode
		{
			get { return m_returnCode; }
			set { m_returnCode = value; }
		}

		public virtual void Reset()
		{
			m_returnCode = BehaviorReturnCode.NotCalled;
		}
	}
}

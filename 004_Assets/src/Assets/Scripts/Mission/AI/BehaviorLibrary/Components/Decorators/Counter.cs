/*
 * A composite decorator that holds a counter and a settable maximum, and overrides both the run
 * step and XML reading.
 */
using System.Xml;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Decorators
{
	public class Counter : AbstractComposite
	{
		private int m_counter;

		private int m_counterMax;

		public Counter()
		{
		}

		public int CounterMax
		{
			set
			{
			}
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}

		public override void Read(XmlReader _reader)
		{
		}
	}
}

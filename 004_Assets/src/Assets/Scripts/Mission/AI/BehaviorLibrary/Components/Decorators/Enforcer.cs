/*
 * A composite decorator that holds a forced return code, set through ForcedReturnCode, and
 * overrides both the run step and XML reading.
 */
using System.Xml;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Decorators
{
	public class Enforcer : AbstractComposite
	{
		private BehaviorReturnCode m_forcedReturnCode;

		public Enforcer()
		{
		}

		public BehaviorReturnCode ForcedReturnCode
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

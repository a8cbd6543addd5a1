using System.Xml;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using SharedBaseLib.Core;
using Debug = UnityEngine.Debug;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public abstract class AbstractComposite : BehaviorComponent
	{
		protected BBList<BehaviorComponent> m_behaviors;

		private int m_maxChildCount;

		protected AbstractComposite()
		{
		}

		public int MaxChildCount
		{
			get { return m_maxChildCount; }
			protected set
			{
			}
		}

		public void Cancel(IBehaviorRuntimeData _runtimeData)
		{
		}

		public void AddBehavior(BehaviorComponent _behavior, bool _inFront)
		{
		}

		public void AddBehavior(BehaviorComponent _behavior)
		{
		}

		public void MoveBehavior(BehaviorComponent _behavior, bool _up)
		{
		}

		public override void Read(XmlReader _reader)
		{
		}
	}
}

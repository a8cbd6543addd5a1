using System;
using System.Xml;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals
{
	public class Conditional : BehaviorComponent, IHasDelegate
	{
		private int m_delegateEnumIndex;

		private string m_delegateEnumEntry;

		private Conditional.DelegateType m_delegate;

		public Conditional()
		{
		}

		public string DelegateEnumEntry
		{
			get { return m_delegateEnumEntry; }
			private set
			{
			}
		}

		public int DelegateEnumIndex
		{
			get { return m_delegateEnumIndex; }
			set
			{
			}
		}

		public Conditional.DelegateType Delegate
		{
			get { return m_delegate; }
			private set
			{
			}
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}

		public override void Read(XmlReader _reader)
		{
		}

		public delegate bool DelegateType();
	}
}

using System;
using System.Xml;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals
{
	public class ConditionalParameterized : BehaviorComponent, IHasDelegate, IHasDelegateParameterized
	{
		private int m_delegateEnumIndex;

		private IParameterContainer m_container;

		private ConditionalParameterized.DelegateType m_delegate;

		public ConditionalParameterized()
		{
		}

		public string DelegateEnumEntry
		{
			private set
			{
			}
		}

		public int DelegateEnumIndex
		{
			set
			{
			}
		}

		public IParameterContainer ParameterContainer
		{
			set
			{
			}
		}

		public ConditionalParameterized.DelegateType Delegate
		{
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

		public delegate bool DelegateType(IParameterContainer _container);
	}
}

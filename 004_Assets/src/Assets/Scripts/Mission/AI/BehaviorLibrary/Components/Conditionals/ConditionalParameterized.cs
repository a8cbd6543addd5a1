/*
 * Condition leaf whose bool delegate takes an IParameterContainer. The node holds that container
 * and exposes it through ParameterContainer, next to the delegate-entry name and index that the
 * plain Conditional also keeps.
 */
using System;
using System.Xml;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals
{
	public class ConditionalParameterized : BehaviorComponent, IHasDelegate, IHasDelegateParameterized
	{
		private int m_delegateEnumIndex;

		private string m_delegateEnumEntry;

		private IParameterContainer m_container;

		private ConditionalParameterized.DelegateType m_delegate;

		public ConditionalParameterized()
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

		public IParameterContainer ParameterContainer
		{
			get { return m_container; }
			set
			{
			}
		}

		public ConditionalParameterized.DelegateType Delegate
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

		/// <summary>
		/// Same shape as Conditional's delegate, except that it takes the container as its only
		/// argument.
		/// </summary>
		public delegate bool DelegateType(IParameterContainer _container);
	}
}

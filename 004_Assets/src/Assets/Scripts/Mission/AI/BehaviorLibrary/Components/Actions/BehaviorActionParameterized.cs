using System;
using System.Xml;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions
{
	public class BehaviorActionParameterized : AbstractBehaviorAction, IHasDelegate, IHasDelegateParameterized
	{
		private int m_delegateEnumIndex;

		private IParameterContainer m_container;

		private BehaviorActionParameterized.DelegateType m_delegate;

		private BehaviorActionParameterized.CancelDelegateType m_cancelDelegate;

		private BehaviorActionParameterized.AttachDelegateType m_attachDelegate;

		public BehaviorActionParameterized()
		{
		}

		public IParameterContainer ParameterContainer
		{
			set
			{
			}
		}

		public BehaviorActionParameterized.DelegateType Delegate
		{
			private set
			{
			}
		}

		public BehaviorActionParameterized.CancelDelegateType CancelDelegate
		{
			protected set
			{
			}
		}

		public BehaviorActionParameterized.AttachDelegateType AttachDelegate
		{
			protected set
			{
			}
		}

		public override string DelegateEnumEntry
		{
			protected set
			{
			}
		}

		public override int DelegateEnumIndex
		{
			set
			{
			}
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}

		public override void Cancel(IBehaviorRuntimeData _runtimeData)
		{
		}

		public override void Attach()
		{
		}

		public override void Read(XmlReader _reader)
		{
		}

		public delegate void AttachDelegateType(IParameterContainer _container);

		public delegate void CancelDelegateType(IParameterContainer _container);

		public delegate BehaviorReturnCode DelegateType(IParameterContainer _container, BehaviorReturnCode _lastReturnCode);
	}
}

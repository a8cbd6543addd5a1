/*
 * Variant of a tree action whose run, attach and cancel delegates each take an
 * IParameterContainer, so the same action can run with settings chosen per node. The node holds
 * its container in m_container and exposes it through ParameterContainer. It keeps its own
 * delegate-entry name and index fields, as the plain BehaviorAction does, and overrides the same
 * run, attach, cancel and XML-reading steps.
 */
using System;
using System.Xml;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions
{
	public class BehaviorActionParameterized : AbstractBehaviorAction, IHasDelegate, IHasDelegateParameterized
	{
		private int m_delegateEnumIndex;

		private string m_delegateEnumEntry;

		private IParameterContainer m_container;

		private BehaviorActionParameterized.DelegateType m_delegate;

		private BehaviorActionParameterized.CancelDelegateType m_cancelDelegate;

		private BehaviorActionParameterized.AttachDelegateType m_attachDelegate;

		public BehaviorActionParameterized()
		{
		}

		public IParameterContainer ParameterContainer
		{
			get { return m_container; }
			set
			{
			}
		}

		public BehaviorActionParameterized.DelegateType Delegate
		{
			get { return m_delegate; }
			private set
			{
			}
		}

		public BehaviorActionParameterized.CancelDelegateType CancelDelegate
		{
			get { return m_cancelDelegate; }
			protected set
			{
			}
		}

		public BehaviorActionParameterized.AttachDelegateType AttachDelegate
		{
			get { return m_attachDelegate; }
			protected set
			{
			}
		}

		public override string DelegateEnumEntry
		{
			get { return m_delegateEnumEntry; }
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

		/// <summary>
		/// The attach and cancel hooks take the container as their only argument, where the plain
		/// action's hooks take none.
		/// </summary>
		public delegate void AttachDelegateType(IParameterContainer _container);

		public delegate void CancelDelegateType(IParameterContainer _container);

		/// <summary>
		/// The run delegate gets the container first and then the last return code, and returns the
		/// new code.
		/// </summary>
		public delegate BehaviorReturnCode DelegateType(IParameterContainer _container, BehaviorReturnCode _lastReturnCode);
	}
}

using System.Xml;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions
{
	public class BehaviorAction : AbstractBehaviorAction
	{
		private int m_delegateEnumIndex;

		private string m_delegateEnumEntry;

		private BehaviorAction.DelegateType m_delegate;

		private BehaviorAction.CancelDelegateType m_cancelDelegate;

		private BehaviorAction.AttachDelegateType m_attachDelegate;

		public BehaviorAction()
		{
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

		public BehaviorAction.DelegateType Delegate
		{
			get { return m_delegate; }
			private set
			{
			}
		}

		public BehaviorAction.CancelDelegateType CancelDelegate
		{
			get { return m_cancelDelegate; }
			protected set
			{
			}
		}

		public BehaviorAction.AttachDelegateType AttachDelegate
		{
			get { return m_attachDelegate; }
			protected set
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

		public delegate void AttachDelegateType();

		public delegate void CancelDelegateType();

		public delegate BehaviorReturnCode DelegateType(BehaviorReturnCode _lastReturnCode);
	}
}

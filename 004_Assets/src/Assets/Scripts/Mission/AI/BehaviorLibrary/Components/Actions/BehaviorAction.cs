using System.Xml;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions
{
	public class BehaviorAction : AbstractBehaviorAction
	{
		private int m_delegateEnumIndex;

		private BehaviorAction.DelegateType m_delegate;

		private BehaviorAction.CancelDelegateType m_cancelDelegate;

		private BehaviorAction.AttachDelegateType m_attachDelegate;

		public BehaviorAction()
		{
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

		public BehaviorAction.DelegateType Delegate
		{
			private set
			{
			}
		}

		public BehaviorAction.CancelDelegateType CancelDelegate
		{
			protected set
			{
			}
		}

		public BehaviorAction.AttachDelegateType AttachDelegate
		{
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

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
			protected set { m_delegateEnumEntry = value; }
		}

		public override int DelegateEnumIndex
		{
			get { return m_delegateEnumIndex; }
			set { m_delegateEnumIndex = value; }
		}

		public BehaviorAction.DelegateType Delegate
		{
			get { return m_delegate; }
			private set { m_delegate = value; }
		}

		public BehaviorAction.CancelDelegateType CancelDelegate
		{
			get { return m_cancelDelegate; }
			protected set { m_cancelDelegate = value; }
		}

		public BehaviorAction.AttachDelegateType AttachDelegate
		{
			get { return m_attachDelegate; }
			protected set { m_attachDelegate = value; }
		}

		/// <summary>
		/// Runs the action: it is attached when it starts running (it did not run the turn before), and its delegate
		/// gets the return code of its last run.
		/// </summary>
		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
			// An action the last turn did not tick, or one ticked before any turn, starts now. It
			// is attached, and its delegate gets NotCalled rather than a stale code from an
			// earlier run.
			if (_runtimeData.LastTickedSet == null || !_runtimeData.LastTickedSet.Contains(this))
			{
				Attach();
				_behaviorRuntimeData.ReturnCode = BehaviorReturnCode.NotCalled;
			}
			// With no delegate bound the action fails every turn, so a Selector goes on to its
			// next child.
			_behaviorRuntimeData.ReturnCode = m_delegate != null ? m_delegate(_behaviorRuntimeData.ReturnCode) : BehaviorReturnCode.Failure;
		}

		/// <summary>
		/// The running action is left (another branch of the tree took over).
		/// </summary>
		public override void Cancel(IBehaviorRuntimeData _runtimeData)
		{
			// The cancel delegate runs first; the return code is then reset, so the next start
			// begins afresh.
			if (m_cancelDelegate != null)
			{
				m_cancelDelegate();
			}
			_runtimeData.Reset();
		}

		public override void Attach()
		{
			if (m_attachDelegate != null)
			{
				m_attachDelegate();
			}
		}

		/// <summary>
		/// Reads the action the element names (Delegate) and takes its delegates from the tree's delegate holder.
		/// </summary>
		public override void Read(XmlReader _reader)
		{
			base.Read(_reader);
			BehaviorType = EBehaviorType.BehaviorAction;
			DelegateEnumEntry = _reader.GetAttribute("Delegate");
			// Without a tree or a delegate holder only the name is read; the delegates stay null
			// and the action fails each turn.
			IDelegateHolder delegateHolder = Tree != null ? Tree.DelegateHolder : null;
			if (delegateHolder != null)
			{
				DelegateEnumIndex = delegateHolder.ConvertActionStringToIndex(DelegateEnumEntry);
				Delegate = delegateHolder.GetActionDelegate(DelegateEnumEntry);
				CancelDelegate = delegateHolder.GetActionCancelDelegate(DelegateEnumEntry);
				// An action without an attach delegate of its own gets the holder's default one.
				AttachDelegate = delegateHolder.GetActionAttachDelegate(DelegateEnumEntry) ?? delegateHolder.GetDefaultAttachDelegate();
			}
		}

		public delegate void AttachDelegateType();

		public delegate void CancelDelegateType();

		public delegate BehaviorReturnCode DelegateType(BehaviorReturnCode _lastReturnCode);
	}
}

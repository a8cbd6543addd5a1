/*
 * Base of the tree's action nodes. It stores the index of the action's delegate entry, requires
 * subclasses to supply the entry name and an Attach step, and offers a virtual Cancel that
 * subclasses override to undo the action.
 */
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions
{
	public abstract class AbstractBehaviorAction : BehaviorComponent, IHasDelegate, IHasCancelDelegate, IHasAttachDelegate
	{
		private int m_delegateEnumIndex;

		public abstract string DelegateEnumEntry { get; protected set; }

		public abstract void Attach();

		protected AbstractBehaviorAction()
		{
		}

		public virtual int DelegateEnumIndex
		{
			get { return m_delegateEnumIndex; }
			set { m_delegateEnumIndex = value; }
		}

		public virtual void Cancel(IBehaviorRuntimeData _runtimeData)
		{
		}
	}
}

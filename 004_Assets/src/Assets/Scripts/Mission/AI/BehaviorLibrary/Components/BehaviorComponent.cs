using System.Xml;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
	/// <summary>
	/// Base of every node of a behavior tree; its per-turn state lives in the tree's runtime data,
	/// not in the node.
	/// </summary>
	public abstract class BehaviorComponent
	{
		private string m_name;

		private AbstractComposite m_parent;

		private BehaviorTree m_tree;

		private EBehaviorType m_behaviorType;

		protected abstract void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData);

		protected BehaviorComponent()
		{
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public AbstractComposite Parent
		{
			get { return m_parent; }
			set { m_parent = value; }
		}

		public BehaviorTree Tree
		{
			get { return m_tree; }
			set { m_tree = value; }
		}

		public EBehaviorType BehaviorType
		{
			get { return m_behaviorType; }
			protected set { m_behaviorType = value; }
		}

		/// <summary>
		/// Runs the behavior for the tree's runtime data: its return code (kept in its runtime data) says whether it
		/// succeeded, failed or is still running; a running one is among the ones the tree ticked this turn.
		/// </summary>
		public BehaviorReturnCode Behave(ITreeRuntimeData _runtimeData)
		{
			// Each tree runtime data keeps its own state for this behavior.
			IBehaviorRuntimeData behaviorRuntimeData = _runtimeData.RequestBehaviorRuntimeData(this);
			BehaveInternal(_runtimeData, behaviorRuntimeData);
			// Only Running is recorded, and only if the behavior has a tree. A finished action is
			// missing from next turn's ticked set, so it is attached again when it next runs.
			if (behaviorRuntimeData.ReturnCode == BehaviorReturnCode.Running && m_tree != null)
			{
				m_tree.OnTicked(this);
			}
			return behaviorRuntimeData.ReturnCode;
		}

		/// <summary>
		/// Swaps the behavior with its neighbour under its parent; at the root, nothing happens.
		/// </summary>
		public void MoveBehavior(bool _up)
		{
			if (m_parent != null)
			{
				m_parent.MoveBehavior(this, _up);
			}
		}

		/// <summary>
		/// Reads the behavior's element: its name.
		/// </summary>
		public virtual void Read(XmlReader _reader)
		{
			Name = _reader.GetAttribute("Name");
		}
	}
}

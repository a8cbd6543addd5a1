/*
 * Base of the tree nodes that own child nodes. It keeps the children in run order and can add,
 * reorder and limit them. It also builds them from the tree's XML: it walks its own element,
 * creates each child from the element name through BehaviorTree's factory, links the child to this
 * node and the tree, and lets the child read its own element. The whole hierarchy is built
 * recursively from the root in this way.
 */
using System.Xml;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using SharedBaseLib.Core;
using Debug = UnityEngine.Debug;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public abstract class AbstractComposite : BehaviorComponent
	{
		protected BBList<BehaviorComponent> m_behaviors;

		private int m_maxChildCount;

		protected AbstractComposite()
		{
		}

		public int MaxChildCount
		{
			get { return m_maxChildCount; }
			protected set { m_maxChildCount = value; }
		}

		/// <summary> The behaviors under this one, in the order they run. </summary>
		public BBList<BehaviorComponent> Behaviors
		{
			get
			{
				// The list is created lazily, so a composite that never gets children allocates
				// none.
				if (m_behaviors == null)
				{
					m_behaviors = new BBList<BehaviorComponent>();
				}
				return m_behaviors;
			}
		}

		public void Cancel(IBehaviorRuntimeData _runtimeData)
		{
			_runtimeData.Reset();
		}

		public void AddBehavior(BehaviorComponent _behavior, bool _inFront)
		{
			// A MaxChildCount of zero or less means no limit. For example, an Inverter set to 1
			// that already has one child logs a warning and drops the second.
			if (MaxChildCount > 0 && Behaviors.Count >= MaxChildCount)
			{
				Debug.LogWarning("Behavior " + Name + " takes no more than " + MaxChildCount + " children");
				return;
			}
			_behavior.Parent = this;
			_behavior.Tree = Tree;
			if (_inFront)
			{
				Behaviors.Insert(0, _behavior);
			}
			else
			{
				Behaviors.Add(_behavior);
			}
		}

		public void AddBehavior(BehaviorComponent _behavior)
		{
			AddBehavior(_behavior, false);
		}

		public void MoveBehavior(BehaviorComponent _behavior, bool _up)
		{
			int index = Behaviors.IndexOf(_behavior);
			int target = _up ? index - 1 : index + 1;
			// Moving the first child up, the last child down, or a child not in the list does
			// nothing.
			if (index < 0 || target < 0 || target >= Behaviors.Count)
			{
				return;
			}
			Behaviors[index] = Behaviors[target];
			Behaviors[target] = _behavior;
		}

		/// <summary>
		/// Reads the composite's element and the behaviors under it (each element names its behavior type).
		/// </summary>
		public override void Read(XmlReader _reader)
		{
			base.Read(_reader);
			if (_reader.IsEmptyElement)
			{
				return;
			}
			int depth = _reader.Depth;
			// The loop stops at this node's own end element, found by depth, so nested composites
			// consume only their own subtrees.
			while (_reader.Read() && !(_reader.NodeType == XmlNodeType.EndElement && _reader.Depth == depth))
			{
				if (_reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				BehaviorComponent behavior = BehaviorTree.CreateBehavior(_reader.Name);
				if (behavior == null)
				{
					Debug.LogWarning("Unknown behavior " + _reader.Name + " in " + Name);
					// Skips the unknown element together with everything under it, so none of its
					// children are read into this node.
					_reader.ReadSubtree().Close();
					continue;
				}
				// The tree must be set before Read, because conditionals and actions take their
				// delegates from Tree.DelegateHolder while reading. A child rejected by the child
				// limit is still read, which consumes its XML before it is dropped.
				behavior.Tree = Tree;
				AddBehavior(behavior);
				behavior.Read(_reader);
			}
		}
	}
}

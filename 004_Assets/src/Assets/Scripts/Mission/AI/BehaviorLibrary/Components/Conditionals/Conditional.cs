/*
 * Leaf node that tests a condition. Reading its XML element looks up the Delegate attribute in the
 * tree's delegate holder to get both an index and a bool delegate, and each run turns that
 * delegate's answer into Success or Failure. It never reports Running, so BehaviorComponent.Behave
 * never adds it to the tree's ticked list and the tree never cancels it.
 */
using System;
using System.Xml;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals
{
	public class Conditional : BehaviorComponent, IHasDelegate
	{
		private int m_delegateEnumIndex;

		private string m_delegateEnumEntry;

		private Conditional.DelegateType m_delegate;

		public Conditional()
		{
		}

		public string DelegateEnumEntry
		{
			get { return m_delegateEnumEntry; }
			private set { m_delegateEnumEntry = value; }
		}

		public int DelegateEnumIndex
		{
			get { return m_delegateEnumIndex; }
			set { m_delegateEnumIndex = value; }
		}

		public Conditional.DelegateType Delegate
		{
			get { return m_delegate; }
			private set { m_delegate = value; }
		}

		/// <summary>
		/// Success when its condition holds, else failure.
		/// </summary>
		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
			// A null delegate makes the node fail on every run instead of throwing.
			_behaviorRuntimeData.ReturnCode = m_delegate != null && m_delegate() ? BehaviorReturnCode.Success : BehaviorReturnCode.Failure;
		}

		/// <summary>
		/// Reads the condition the element names (Delegate) and takes its delegate from the tree's delegate holder.
		/// </summary>
		public override void Read(XmlReader _reader)
		{
			base.Read(_reader);
			BehaviorType = EBehaviorType.Conditional;
			DelegateEnumEntry = _reader.GetAttribute("Delegate");
			// Without a tree or delegate holder at read time, only the entry name is kept, and
			// both the index and the delegate keep their defaults.
			IDelegateHolder delegateHolder = Tree != null ? Tree.DelegateHolder : null;
			if (delegateHolder != null)
			{
				DelegateEnumIndex = delegateHolder.ConvertConditionalStringToIndex(DelegateEnumEntry);
				Delegate = delegateHolder.GetConditionalDelegate(DelegateEnumEntry);
			}
		}

		public delegate bool DelegateType();
	}
}

using System.Xml;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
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
			set
			{
			}
		}

		public AbstractComposite Parent
		{
			set
			{
			}
		}

		public BehaviorTree Tree
		{
			set
			{
			}
		}

		public EBehaviorType BehaviorType
		{
			get { return m_behaviorType; }
			protected set
			{
			}
		}

		public void MoveBehavior(bool _up)
		{
		}

		public virtual void Read(XmlReader _reader)
		{
		}
	}
}

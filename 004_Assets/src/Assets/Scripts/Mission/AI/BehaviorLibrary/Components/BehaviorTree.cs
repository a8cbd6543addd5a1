using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;
using SharedBaseLib.Core;
using SharedBaseLib;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
	public class BehaviorTree
	{
		private bool m_inititializedHandled;

		private AbstractComposite m_root;

		private string m_title;

		private string m_description;

		private IDelegateHolder m_delegateHolder;

		private BBList<BehaviorComponent> m_currentTickedComponent;

		private int m_preStartActionIndex;

		private BehaviorAction m_preStartAction;

		public BehaviorTree()
		{
		}

		public AbstractComposite TreeRoot
		{
			set
			{
			}
		}

		public string Title
		{
			set
			{
			}
		}

		public string Description
		{
			set
			{
			}
		}

		public IDelegateHolder DelegateHolder
		{
			get { return m_delegateHolder; }
			private set
			{
			}
		}

		public BBList<BehaviorComponent> CurrentTicked
		{
			set
			{
			}
		}

		internal int PreStartActionIndex
		{
			get { return m_preStartActionIndex; }
			private set
			{
			}
		}

		internal BehaviorAction PreStartAction
		{
			set
			{
			}
		}

		public void Init(IDelegateHolder _delegateHolder, TextAsset _xmlFile = null, int _preStartActionIndex = -1)
		{
		}

		public virtual void OnAttachedAndInitialized(ITreeRuntimeData _runtimeData)
		{
		}

		public void Behave(ITreeRuntimeData _runtimeData, BehaviorComponent _behaviorComponent = null)
		{
		}

		public void UpdateTurn(ITreeRuntimeData _runtimeData, bool _firstTurn)
		{
			if (_firstTurn)
			{
				OnAttachedAndInitialized(_runtimeData);
			}
			Behave(_runtimeData);
		}

		public void CancelRunning(ITreeRuntimeData _runtimeData)
		{
		}

		private void Read(TextAsset _xmlFile)
		{
		}

		private void CallAttachOnRunningActions(ITreeRuntimeData _runtimeData)
		{
		}

		private void CancelNoLongerRunning(ITreeRuntimeData _runtimeData)
		{
		}
	}
}

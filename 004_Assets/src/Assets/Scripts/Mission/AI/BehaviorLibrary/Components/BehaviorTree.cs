using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;
using System.IO;
using System.Xml;
using SharedBaseLib.Core;
using SharedBaseLib;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
	/// <summary>
	/// A behavior tree read from XML, its actions and conditions bound to a delegate holder. State
	/// per runtime data lives in ITreeRuntimeData; CurrentTicked holds only the current Behave.
	/// </summary>
	public class BehaviorTree
	{
		private bool m_inititializedHandled;

		private AbstractComposite m_root;

		private string m_title;

		private string m_description;

		private IDelegateHolder m_delegateHolder;

		/// <summary>
		/// One list for every runtime data, cleared at each Behave: Behave must not run for two
		/// runtime data at once or nest.
		/// </summary>
		private BBList<BehaviorComponent> m_currentTickedComponent;

		private int m_preStartActionIndex;

		private BehaviorAction m_preStartAction;

		public BehaviorTree()
		{
		}

		public AbstractComposite TreeRoot
		{
			get { return m_root; }
			set { m_root = value; }
		}

		public string Title
		{
			get { return m_title; }
			set { m_title = value; }
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		public IDelegateHolder DelegateHolder
		{
			get { return m_delegateHolder; }
			private set { m_delegateHolder = value; }
		}

		public BBList<BehaviorComponent> CurrentTicked
		{
			get { return m_currentTickedComponent; }
			set { m_currentTickedComponent = value; }
		}

		internal int PreStartActionIndex
		{
			get { return m_preStartActionIndex; }
			private set { m_preStartActionIndex = value; }
		}

		internal BehaviorAction PreStartAction
		{
			get { return m_preStartAction; }
			set { m_preStartAction = value; }
		}

		/// <summary>
		/// Reads the tree from its XML asset, its actions and conditions bound to the delegate holder's delegates.
		/// </summary>
		public void Init(IDelegateHolder _delegateHolder, TextAsset _xmlFile = null, int _preStartActionIndex = -1)
		{
			DelegateHolder = _delegateHolder;
			PreStartActionIndex = _preStartActionIndex;
			// Behave and OnTicked use the list, so Init must run before them.
			CurrentTicked = new BBList<BehaviorComponent>();
			if (_xmlFile != null)
			{
				Read(_xmlFile);
			}
		}

		/// <summary>
		/// The tree starts on an NPC: its running actions are attached again.
		/// </summary>
		public virtual void OnAttachedAndInitialized(ITreeRuntimeData _runtimeData)
		{
			if (!m_inititializedHandled)
			{
				m_inititializedHandled = true;
			}
			// Attaches again the actions that were running when the tree last ran for this runtime
			// data. BehaviorAction itself attaches only the ones missing from the last ticked set.
			CallAttachOnRunningActions(_runtimeData);
		}

		/// <summary>
		/// Runs the tree (or the given behavior of it) for the runtime data; the actions that ran the turn before and
		/// did not run now are canceled.
		/// </summary>
		public void Behave(ITreeRuntimeData _runtimeData, BehaviorComponent _behaviorComponent = null)
		{
			BehaviorComponent behavior = _behaviorComponent ?? m_root;
			if (behavior == null)
			{
				return;
			}
			if (_runtimeData.LastTicked == null)
			{
				// The first run for this runtime data sets up its ticked lists.
				_runtimeData.Init();
			}
			// Cleared first, so it holds only the actions running this turn.
			CurrentTicked.Clear();
			behavior.Behave(_runtimeData);
			// Must come before LastTicked is overwritten: it compares last turn's actions with
			// this turn's.
			CancelNoLongerRunning(_runtimeData);
			_runtimeData.LastTicked.Clear();
			// LastTicked keeps the order; LastTickedSet is the lookup BehaviorAction uses.
			_runtimeData.LastTicked.AddRange(CurrentTicked);
			_runtimeData.LastTickedSet.Clear();
			foreach (BehaviorComponent ticked in CurrentTicked)
			{
				_runtimeData.LastTickedSet.Add(ticked);
			}
		}

		public void UpdateTurn(ITreeRuntimeData _runtimeData, bool _firstTurn)
		{
			if (_firstTurn)
			{
				OnAttachedAndInitialized(_runtimeData);
			}
			Behave(_runtimeData);
		}

		/// <summary>
		/// Cancels the actions that run for the runtime data (the NPC leaves the tree).
		/// </summary>
		public void CancelRunning(ITreeRuntimeData _runtimeData)
		{
			// The tree never ran for this runtime data, so nothing runs to cancel.
			if (_runtimeData.LastTicked == null)
			{
				return;
			}
			foreach (BehaviorComponent ticked in _runtimeData.LastTicked)
			{
				AbstractBehaviorAction action = ticked as AbstractBehaviorAction;
				if (action != null)
				{
					action.Cancel(_runtimeData.RequestBehaviorRuntimeData(action));
				}
			}
			// Cleared, so every action is attached afresh when the tree next runs.
			_runtimeData.LastTicked.Clear();
			_runtimeData.LastTickedSet.Clear();
		}

		/// <summary>
		/// A behavior runs this turn.
		/// </summary>
		internal void OnTicked(BehaviorComponent _behavior)
		{
			// Only actions are tracked; composites and conditionals are never attached or
			// canceled.
			if (_behavior is AbstractBehaviorAction)
			{
				CurrentTicked.Add(_behavior);
			}
		}

		/// <summary>
		/// The behavior an element of the tree's XML names (its EBehaviorType); null for an unknown one.
		/// </summary>
		internal static BehaviorComponent CreateBehavior(string _elementName)
		{
			// Only these five are known. Any other element, among them the parallel and random
			// composites and every decorator but Inverter, reads as unknown.
			switch (_elementName)
			{
				case "Selector":
					return new Selector();
				case "Sequence":
					return new Sequence();
				case "Inverter":
					return new Decorators.Inverter();
				case "Conditional":
					return new Conditionals.Conditional();
				case "BehaviorAction":
					return new BehaviorAction();
				default:
					return null;
			}
		}

		/// <summary>
		/// Reads the tree: a BehaviorTree element (Title, Description) around its root composite.
		/// </summary>
		private void Read(TextAsset _xmlFile)
		{
			using (XmlReader reader = XmlReader.Create(new StringReader(_xmlFile.text)))
			{
				while (reader.Read())
				{
					if (reader.NodeType != XmlNodeType.Element)
					{
						continue;
					}
					// This element gives only the title and description; reading goes on to the
					// next element.
					if (reader.Name == "BehaviorTree")
					{
						Title = reader.GetAttribute("Title");
						Description = reader.GetAttribute("Description");
						continue;
					}
					// The first other element is the root; if it is no composite, the tree has no
					// root. Reading stops here either way, so later elements are ignored.
					AbstractComposite root = CreateBehavior(reader.Name) as AbstractComposite;
					if (root != null)
					{
						root.Tree = this;
						root.Read(reader);
						TreeRoot = root;
					}
					return;
				}
			}
		}

		private void CallAttachOnRunningActions(ITreeRuntimeData _runtimeData)
		{
			if (_runtimeData.LastTicked == null)
			{
				return;
			}
			foreach (BehaviorComponent ticked in _runtimeData.LastTicked)
			{
				AbstractBehaviorAction action = ticked as AbstractBehaviorAction;
				if (action != null)
				{
					action.Attach();
				}
			}
		}

		private void CancelNoLongerRunning(ITreeRuntimeData _runtimeData)
		{
			foreach (BehaviorComponent ticked in _runtimeData.LastTicked)
			{
				// An action that ran last turn and not this one is canceled; one still running is
				// left as it is.
				if (!CurrentTicked.Contains(ticked))
				{
					AbstractBehaviorAction action = ticked as AbstractBehaviorAction;
					if (action != null)
					{
						action.Cancel(_runtimeData.RequestBehaviorRuntimeData(action));
					}
				}
			}
		}
	}
}

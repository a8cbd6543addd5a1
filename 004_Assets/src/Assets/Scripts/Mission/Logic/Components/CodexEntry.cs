/*
 * Codex-entry logic component. Its fields hold a codex definition, an effect game object, a guid
 * string and an update flag. It offers activation and start and end interaction hooks, plus a
 * handler with a state machine's state-change signature.
 */
using Assets.Scripts.Database;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
	public class CodexEntry : Component
	{
		private CodexDefinition m_Data;

		private GameObject m_effectGo;

		private string m_GuidAsInspected;
		private bool m_CodexWasUpdated;

		void ObjectInteractionOnStateChanged(IStateMachine stateMachine, EStateType from, EStateType to)
		{
		}

		public string Guid
		{
			private set;
			get;
		}

		public CodexDefinition Data
		{
			set
			{
			}
		}

		public override void OnActivate()
		{

		}

		public bool IsActive
		{
			set
			{
			}
		}

		public void OnStartInteraction()
		{

		}

		public void OnEndInteraction()
		{

		}
	}
}

/*
 * Patrol behavior for an NPC's behavior tree. The attach and cancel hooks set or clear a per-NPC
 * flag in the patrol runtime data, and IsAttached reports that flag. The tick looks up the NPC's
 * patrol by id on every turn and moves the NPC toward the patrol's position, running when far and
 * walking when near. The tick never succeeds: it fails for an NPC without a patrol and otherwise
 * stays Running.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using SharedBaseLib;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class PatrolActions : NpcBehaviorComponent
	{
		public PatrolActions(NpcTreeHolder _npcTreeHolder)
			: base(_npcTreeHolder)
		{
		}

		private const float CloseToPatrolThreshold = 4f;

		/// <summary>
		/// This is the square of CloseToPatrolThreshold (4 × 4), so Patrol can compare squared
		/// distances without a square root.
		/// </summary>
		private const float CloseToPatrolThresholdSqr = 16f;

		public void AttachDefault()
		{
		}

		public void AttachReturnToPatrol()
		{
			NpcRuntimeData.Patrol.DemandAttached(true);
		}

		public void CancelPatrol()
		{
			NpcRuntimeData.Patrol.DemandAttached(false);
		}

		public void AttachPatrol()
		{
			NpcRuntimeData.Patrol.DemandAttached(true);
		}

		/// <summary>
		/// The NPC keeps to its patrol, which walks the route: it walks with it, and runs back to it from afar. Fails
		/// for an NPC of no patrol.
		/// </summary>
		public BehaviorReturnCode Patrol(BehaviorReturnCode _lastReturnCode)
		{
			NpcCharacter npc = NpcRuntimeData.NpcCharacter;
			Patrol patrol = PatrolManager.GetPatrolOf(npc.Id);
			if (patrol == null)
			{
				return BehaviorReturnCode.Failure;
			}
			float distanceSqr = (patrol.Position - npc.Position).sqrMagnitude;
			if (distanceSqr > 0.01f)
			{
				// For example, an NPC 5 away gives 25 > 16 and runs, while one 3 away gives 9 and
				// walks. Within 0.1 (0.01 squared), no move is issued.
				MoveTo(patrol.Position, MovementSpeedUtil.MovementSpeedToFloat(distanceSqr > CloseToPatrolThresholdSqr ? AcierProtocol.EMovementSpeed.Run : AcierProtocol.EMovementSpeed.Walk));
			}
			return BehaviorReturnCode.Running;
		}

		public class RuntimeData : NpcBehaviorComponent.BaseRuntimeData
		{
			public RuntimeData(NpcRuntimeData _npcRuntimeData)
				: base(_npcRuntimeData)
			{
			}

			private bool m_demandAttached;

			public void DemandAttached(bool _demand)
			{
				m_demandAttached = _demand;
			}

			/// <summary> Whether the NPC keeps to its patrol. </summary>
			public bool IsAttached
			{
				get { return m_demandAttached; }
			}
		}
	}
}

/*
 * Flee behavior for an NPC's behavior tree. Attaching starts the NPC's flee timer. Each tick
 * restarts the timer while target knowledge shows the player in range, not hiding, and alerted or
 * exposed, and runs the NPC a fixed distance straight away from the player. Cancelling stops the
 * timer and the movement. The tick fails without a player and succeeds once the timer has lapsed.
 * The timer lives in the NPC's flee runtime data, which IsFleeTimerRunning also reads, so other
 * code can ask whether a flee is under way.
 */
using System;
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.Actions.Parameters;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using SharedDataLib;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class FleeActions : NpcBehaviorComponent
	{
		public FleeActions(NpcTreeHolder _npcTreeHolder)
			: base(_npcTreeHolder)
		{
		}

		private const float CrowdFleeApproachDistance = 2f;

		/// <summary>
		/// This value is squared, so 4 stands for a distance of 2. ApproachFleePos issues a move
		/// only while the destination is farther away than that.
		/// </summary>
		private const float FleeApproachDistanceSqr = 4f;

		private const float FleeStepAngle = 30f;

		private const float FleeMaxAngle = 180f;

		private const float FleeTurnAwayFromEdgeThreshold = 1f;

		private const int FleeStepsAngle = 6;

		private const float FleeSampleDistFactor = 0.2617994f;

		/// <summary> How long an NPC flees after it last saw the player, and how far it runs each time. </summary>
		public const float FleeDuration = 5f;
		public const float FleeDistance = 15f;

		public void AttachCrowdFlee()
		{
			NpcRuntimeData.Flee.FleeTimer.Start(FleeDuration);
		}

		/// <summary>
		/// The NPC stops fleeing.
		/// </summary>
		public void CancelCrowdFlee()
		{
			NpcRuntimeData.Flee.FleeTimer.Stop();
			StopMoving();
		}

		/// <summary>
		/// Whether the NPC still flees.
		/// </summary>
		public bool IsFleeTimerRunning()
		{
			return NpcRuntimeData.Flee.FleeTimer.IsRunning;
		}

		/// <summary>
		/// The NPC runs away from the player while it sees him, and until its flee timer has run out; then it is
		/// done (success).
		/// </summary>
		public BehaviorReturnCode Flee(BehaviorReturnCode _lastReturnCode)
		{
			NpcCharacter npc = NpcRuntimeData.NpcCharacter;
			PlayerCharacter player = LogicMain.PlayerEntity;
			if (player == null)
			{
				return BehaviorReturnCode.Failure;
			}
			Knowledge.TargetKnowledge knowledge = ((INpcDelegateHolder)NpcTreeHolder.DelegateHolder).Knowledge.TargetKnowledge;
			if (knowledge.InRangeNotHiding() && knowledge.InAlertedOrExposed())
			{
				NpcRuntimeData.Flee.FleeTimer.Start(FleeDuration);
			}
			if (!NpcRuntimeData.Flee.FleeTimer.IsRunning)
			{
				StopMoving();
				return BehaviorReturnCode.Success;
			}
			Vector3 away = npc.Position - player.Position;
			away.y = 0f;
			// The direction is horizontal because y is zeroed. When the two stand within 0.01 of
			// each other (0.0001 squared), the NPC flees along its own facing instead of
			// normalizing a near-zero vector. For example, an NPC at (3,0,4) with the player at
			// the origin gets (0.6,0,0.8), and Flee aims at (12,0,16).
			Vector3 direction = away.sqrMagnitude > 0.0001f ? away.normalized : npc.Rotation * Vector3.forward;
			// The target is recomputed 15 ahead on every tick. It therefore always lies beyond the
			// 2-unit approach radius, and the NPC keeps running until the timer stops it.
			ApproachFleePos(npc.Position + direction * FleeDistance, FleeApproachDistanceSqr);
			return BehaviorReturnCode.Running;
		}

		private void CheckFleePosition(Vector3 _fleeSourcePos, Vector3 _normalizedDirection, float _distance, int _layerMask, ref Vector3 _destination, ref bool _goodTargetFound, ref bool _fallbackFound)
		{
		}

		private void ApproachFleePos(Vector3 _destination, float _approachDistSqr)
		{
			// Squared lengths are compared, which avoids a square root. The move is skipped once
			// the NPC is within the given radius of the destination.
			if ((_destination - NpcRuntimeData.NpcCharacter.Position).sqrMagnitude > _approachDistSqr)
			{
				MoveTo(_destination, MovementSpeedUtil.MovementSpeedToFloat(AcierProtocol.EMovementSpeed.Run));
			}
		}

		public class RuntimeData : NpcBehaviorComponent.BaseRuntimeData
		{
			public RuntimeData(NpcRuntimeData _npcRuntimeData)
				: base(_npcRuntimeData)
			{
			}

			public readonly SimpleGameTimer FleeTimer = new SimpleGameTimer();
		}
	}
}

/*
 * Chase behavior for an NPC's behavior tree. The attach hook records where the player is and
 * starts the NPC's chase timer. Each tick refreshes both while the NPC's target knowledge shows
 * the player in range, not hiding, and alerted or exposed, and runs the NPC to the recorded
 * position. The cancel hook stops the timer and the movement. The position is kept in the NPC's
 * chase runtime data, so attach and tick share it across turns. The tick fails at once when the
 * player is absent or dead, and fails once the timer has lapsed with the player unseen.
 */
using System;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib;
using UnityEngine;
using Constants = Assets.Scripts.Mission.Constants;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class ChaseActions : NpcBehaviorComponent
	{
		public ChaseActions(NpcTreeHolder _npcTreeHolder)
			: base(_npcTreeHolder)
		{
		}

		private const float DetachedTurnSpeed = 1f;

		private const float InspectionPokingReduceDistFactor = 0.24f;

		private const float InspectionPokingHaystackAngleCorrection = 45f;

		private const float InspectionPokingRoofTopGardenAngleCorrection = -10f;

		private const float PokeRouseTime = 3f;

		private const float PokeClothMovingTime = 2f;

		private const float InspectDurationWithoutRouse = 3f;

		private readonly AnimationTaskType[] InspectionTaskTypes;

		/// <summary> How long an NPC chases the player it lost sight of, to where it last saw him, before it gives up. </summary>
		public const float LostTargetChaseDuration = 5f;

		/// <summary>
		/// Runs as the chase starts. It seeds the last known position from the player, so the first
		/// tick already has somewhere to run, and gives the timer its full 5 seconds. With no
		/// player entity, the position keeps whatever the runtime data already held, and the timer
		/// still starts.
		/// </summary>
		public void AttachApproachTarget()
		{
			NpcCharacter npc = NpcRuntimeData.NpcCharacter;
			if (LogicMain.PlayerEntity != null)
			{
				NpcRuntimeData.Chase.m_lastKnownPosition = LogicMain.PlayerEntity.Position;
			}
			npc.ChaseTimer.Start(LostTargetChaseDuration);
		}

		/// <summary>
		/// The NPC gives up the chase: it stops.
		/// </summary>
		public void CancelApproachTarget()
		{
			NpcRuntimeData.NpcCharacter.StopChaseTimer();
			StopMoving();
		}

		/// <summary>
		/// The NPC runs after the player while it detects him, then to where it last saw him; it gives up (fails)
		/// once its chase timer has run out without seeing him again.
		/// </summary>
		public BehaviorReturnCode ApproachTarget(BehaviorReturnCode _lastReturnCode)
		{
			NpcCharacter npc = NpcRuntimeData.NpcCharacter;
			PlayerCharacter player = LogicMain.PlayerEntity;
			if (player == null || player.IsDead)
			{
				return BehaviorReturnCode.Failure;
			}
			Knowledge.TargetKnowledge knowledge = ((INpcDelegateHolder)NpcTreeHolder.DelegateHolder).Knowledge.TargetKnowledge;
			// Each tick with the player in sight restarts the timer at 5 seconds, so the chase
			// ends 5 seconds after the last sighting. For example, an NPC that saw the player at
			// t=10 and never again finds the timer stopped on its first tick after t=15 and fails.
			if (knowledge.InRangeNotHiding() && knowledge.InAlertedOrExposed())
			{
				NpcRuntimeData.Chase.m_lastKnownPosition = player.Position;
				npc.ChaseTimer.Start(LostTargetChaseDuration);
			}
			else if (!npc.ChaseTimer.IsRunning)
			{
				npc.StopChaseTimer();
				return BehaviorReturnCode.Failure;
			}
			// The move is issued on every tick. The tick stays Running after the NPC reaches the
			// spot, until the timer runs out.
			MoveTo(NpcRuntimeData.Chase.m_lastKnownPosition, MovementSpeedUtil.MovementSpeedToFloat(AcierProtocol.EMovementSpeed.Run));
			return BehaviorReturnCode.Running;
		}

		public void AttachLookAroundLastKnownRotationY()
		{
		}

		public void CancelLookAroundLastKnownRotationY()
		{
		}

		public void CancelInspectHidingSpot()
		{
		}

		private float InspectionStartTime
		{
			set
			{
			}
		}

		private void RestartAlarmedActivity()
		{
		}

		public class RuntimeData : NpcBehaviorComponent.BaseRuntimeData
		{
			public RuntimeData(NpcRuntimeData _npcRuntimeData)
				: base(_npcRuntimeData)
			{
			}

			public readonly BBList<GameEntity> m_hidingSpotsInRange;

			public readonly SimpleGameTimer m_inspectionSearchTimer;

			public readonly AutoAnimationRotation m_autoRotation;

			public float m_lookAroundEndAngle;

			public ChaseActions.InspectionTarget m_currentInspectionTarget;

			public float m_inspectionStartTime;

			public bool m_clothAnimationStarted;

			/// <summary> Where the NPC last saw the player. </summary>
			public Vector3 m_lastKnownPosition;
		}

		public class InspectionTarget
		{
			public NpcCharacter m_inspector;

			public GameEntity m_spotEntity;

			public float m_successDistanceSqr;

			public Locator m_locator;

			public float m_pokeCorrectionAngle;

			public void Initialize(NpcCharacter _inspector, GameEntity _spot, Vector3 _spotPosition, float _successDistanceSqr)
			{
			}

			public void Reset()
			{
			}

			public void RegisterSpotInspection()
			{
			}

			public void DeregisterSpotInspector()
			{
			}
		}
	}
}

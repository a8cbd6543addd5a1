/*
 * Hooks for an NPC's behavior tree in sidetracked states. There are attach hooks for approaching a
 * target in the jack-in-the-box, seduced, greedy, sticky-bomb-panic and threat-escortee cases,
 * attach and cancel hooks for idling at a threat-escortee target, and a cancel hook for idling at
 * a seduced target. A threat cooldown is kept as a timer in the runtime data and restarted by a
 * private helper, next to constants of 4 and 6.5 named as its minimum and maximum. The component
 * also keeps a reusable NavMeshPath and NavMeshHit and tables of shout NPC ids, task types and
 * zone directions.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class SidetrackedActions : NpcBehaviorComponent
	{
		public SidetrackedActions(NpcTreeHolder _npcTreeHolder)
			: base(_npcTreeHolder)
		{
		}

		private const float MinThreatCooldown = 4f;

		private const float MaxThreatCooldown = 6.5f;

		private readonly NavMeshPath m_dummyPath;

		private NavMeshHit m_dummyHit;

		private readonly int[] ShoutNpcIds;

		private readonly AnimationTaskType[] MeleeHitTaskTypes;

		private readonly AnimationTaskType[] ShooutTaskTypes;

		private static readonly int[] ZoneDirections;

		public void AttachApproachTargetJackInTheBox()
		{
		}

		public void AttachApproachTargetSeduced()
		{
		}

		public void CancelIdleAtTargetSeduced()
		{
		}

		public void AttachApproachTargetGreedy()
		{
		}

		public void AttachApproachTargetStickyBombPanic()
		{
		}

		public void AttachApproachTargetThreatEscortee()
		{
		}

		public void AttachIdleAtTargetThreatEscortee()
		{
		}

		public void CancelIdleAtTargetThreatEscortee()
		{
		}

		private void RestartThreatCooldown()
		{
		}

		public class RuntimeData : NpcBehaviorComponent.BaseRuntimeData
		{
			public RuntimeData(NpcRuntimeData _npcRuntimeData)
				: base(_npcRuntimeData)
			{
			}

			public readonly SimpleGameTimer m_threatCooldown;
		}
	}
}

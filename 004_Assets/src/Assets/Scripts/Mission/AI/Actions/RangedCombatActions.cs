/*
 * Bow combat hooks for an NPC's behavior tree. There are cancel hooks for drawing and aiming, an
 * attach hook for aiming, private helpers for charging and for sheathing, and a static arrow-hit
 * callback that also receives the shooter. The runtime data keeps two timers, one for charging the
 * bow and one for keeping the charge, plus its own arrow-hit method.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class RangedCombatActions : NpcBehaviorComponent
	{
		public RangedCombatActions(NpcTreeHolder _npcTreeHolder)
			: base(_npcTreeHolder)
		{
		}

		public void CancelDrawBow()
		{
		}

		public void AttachAimWithBow()
		{
		}

		public void CancelAimWithBow()
		{
		}

		private void CancelAimAndSheathBow()
		{
		}

		private void StartCharging()
		{
		}

		private static void OnBowArrowHit(Projectile _projectile, NpcCharacter _shooter)
		{
		}

		public class RuntimeData : NpcBehaviorComponent.BaseRuntimeData
		{
			public RuntimeData(NpcRuntimeData _npcRuntimeData)
				: base(_npcRuntimeData)
			{
			}

			public readonly SimpleGameTimer m_bowChargingTimer;

			public readonly SimpleGameTimer m_bowKeepChargingTimer;

			public void OnBowArrowHit(Projectile _projectile)
			{
			}
		}
	}
}

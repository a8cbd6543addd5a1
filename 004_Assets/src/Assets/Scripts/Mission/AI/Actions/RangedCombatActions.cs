using Assets.Scripts.Constants;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Interfaces;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Criminals;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Players;
using Assets.Scripts.Mission.Logic.Events;
using Assets.Scripts.Mission.Logic.HeroStateActions;
using Assets.Scripts.Mission.Logic.HeroStateActions.Items.ActiveInventoryItems;
using Assets.Scripts.Mission.Logic.Movement.Params;
using Assets.Scripts.Mission.Logic.Movement.Steerings;
using Assets.Scripts.Mission.Logic.StateMachines.NpcStates;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AI.Blackboard;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class RangedCombatActions : NpcBehaviorComponent
	{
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
			public readonly SimpleGameTimer m_bowChargingTimer;

			public readonly SimpleGameTimer m_bowKeepChargingTimer;

			public void OnBowArrowHit(Projectile _projectile)
			{
			}
		}
	}
}

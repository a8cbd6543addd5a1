using Assets.Scripts.Constants;
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Interfaces;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Cutscene;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Components.Criminals;
using Assets.Scripts.Mission.Logic.Components.Environment;
using Assets.Scripts.Mission.Logic.Components.Grid;
using Assets.Scripts.Mission.Logic.Components.Npc;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Events;
using Assets.Scripts.Mission.Logic.Factions;
using Assets.Scripts.Mission.Logic.Grid;
using Assets.Scripts.Mission.Logic.HeroStateActions.Items;
using Assets.Scripts.Mission.Logic.HeroStateActions.Items.ActiveInventoryItems;
using Assets.Scripts.Mission.Logic.HeroStateActions.Items.Actives.StickyBomb;
using Assets.Scripts.Mission.Logic.Items;
using Assets.Scripts.Mission.Logic.Movement.Params;
using Assets.Scripts.Mission.Logic.Movement.Services;
using Assets.Scripts.Mission.Logic.Movement.Steerings;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Restrictions;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AI.Blackboard;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class SidetrackedActions : NpcBehaviorComponent
	{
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
			public readonly SimpleGameTimer m_threatCooldown;
		}
	}
}

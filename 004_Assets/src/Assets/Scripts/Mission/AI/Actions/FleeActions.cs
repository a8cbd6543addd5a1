using System;
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.Actions.Parameters;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Interfaces;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Assassinations;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Components.Criminals;
using Assets.Scripts.Mission.Logic.Components.Grid;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Players;
using Assets.Scripts.Mission.Logic.Events;
using Assets.Scripts.Mission.Logic.Factions;
using Assets.Scripts.Mission.Logic.Grid.Params;
using Assets.Scripts.Mission.Logic.Grid.Services;
using Assets.Scripts.Mission.Logic.Groups;
using Assets.Scripts.Mission.Logic.HeroStateActions.Items.Gadgets;
using Assets.Scripts.Mission.Logic.Movement;
using Assets.Scripts.Mission.Logic.Movement.Params;
using Assets.Scripts.Mission.Logic.Movement.Services;
using Assets.Scripts.Mission.Logic.Movement.Steerings;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.StateMachines.NpcStates;
using Assets.Scripts.Mission.Logic.StateMachines.NpcStates.SubStates.CheckMovementInput;
using Assets.Scripts.Mission.Restrictions;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AI.Blackboard;
using Assets.Scripts.Mission.Utilities.CustomExtensions;
using JetBrains.Annotations;
using SharedBaseLib.Core;
using SharedDataLib;
using UnityEngine;
using UnityEngine.Assertions;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class FleeActions : NpcBehaviorComponent
	{
		private const float CrowdFleeApproachDistance = 2f;

		private const float FleeApproachDistanceSqr = 4f;

		private const float FleeStepAngle = 30f;

		private const float FleeMaxAngle = 180f;

		private const float FleeTurnAwayFromEdgeThreshold = 1f;

		private const int FleeStepsAngle = 6;

		private const float FleeSampleDistFactor = 0.2617994f;

		public void AttachCrowdFlee()
		{
		}

		public void CancelCrowdFlee()
		{
		}

		private void CheckFleePosition(Vector3 _fleeSourcePos, Vector3 _normalizedDirection, float _distance, int _layerMask, ref Vector3 _destination, ref bool _goodTargetFound, ref bool _fallbackFound)
		{
		}

		private void ApproachFleePos(Vector3 _destination, float _approachDistSqr)
		{
		}

		public class RuntimeData : NpcBehaviorComponent.BaseRuntimeData
		{
			public readonly SimpleGameTimer FleeTimer;
		}
	}
}

using System;
using Assets.Scripts.Animation;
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

		public void AttachApproachTarget()
		{
		}

		public void CancelApproachTarget()
		{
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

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
			public RuntimeData(NpcRuntimeData _npcRuntimeData)
				: base(_npcRuntimeData)
			{
			}

			public readonly SimpleGameTimer FleeTimer;
		}
	}
}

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

		private const float CloseToPatrolThresholdSqr = 16f;

		public void AttachDefault()
		{
		}

		public void AttachReturnToPatrol()
		{
		}

		public void CancelPatrol()
		{
		}

		public void AttachPatrol()
		{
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
			}
		}
	}
}

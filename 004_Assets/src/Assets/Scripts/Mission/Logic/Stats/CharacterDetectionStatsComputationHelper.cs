using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public static class CharacterDetectionStatsComputationHelper
    {
        private static readonly int s_raycastLayerMask;

		static CharacterDetectionStatsComputationHelper()
        {
        }

		public static void UpdateDetectionStats(NpcCharacter _entity, Character _target)
        {
        }
    }
}

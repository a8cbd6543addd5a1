/*
 * A stats helper whose initialisation and per-turn overrides have empty bodies. A private helper
 * splits a maximum into a minimum, the remainder above that minimum, and the remainder scaled by a
 * stealth modifier.
 */
using Assets.Scripts.Engine;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class PlayerStatsHelper : StatsHelper<PlayerStatsHelper>
    {
        private const float StealthModififiedValueFactor = 0.5f;

        public override void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
        {
		}

		public override void UpdateComputedTurn(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, int _deltaTurns)
        {
        }

		private static void ApplyStealthModifier(float _max, float _stealthModifier, out float _min, out float _remainder, out float _remainderModified)
        {
            // the stealth modifier scales what lies above the minimum
            _min = 0f;
            _remainder = _max - _min;
            // Example: _max 10 and modifier 0.5 give _min 0, remainder 10 and modified remainder
            // 5. Because _min is always 0 here, the remainder always equals _max.
            _remainderModified = _remainder * _stealthModifier;
        }
    }
}

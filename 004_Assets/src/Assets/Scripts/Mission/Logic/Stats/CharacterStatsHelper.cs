/*
 * A stats helper that overrides mutable initialisation and the per-turn computed update, both with
 * empty bodies, so neither changes the stats or the carrier passed in.
 */
using Assets.Scripts.Engine;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class CharacterStatsHelper : StatsHelper<CharacterStatsHelper>
    {
        public override void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
        {
		}

		public override void UpdateComputedTurn(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, int _deltaTurns)
		{
		}
	}
}

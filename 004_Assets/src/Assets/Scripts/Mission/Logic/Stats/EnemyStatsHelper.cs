/*
 * A stats helper whose per-turn computed update has an empty body, so each turn leaves the stats
 * unchanged.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class EnemyStatsHelper : StatsHelper<EnemyStatsHelper>
    {
        public override void UpdateComputedTurn(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, int _deltaTurns)
        {
        }
    }
}

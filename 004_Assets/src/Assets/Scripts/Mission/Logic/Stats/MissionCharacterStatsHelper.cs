/*
 * A stats helper whose mutable-initialisation override has an empty body, so initialisation leaves
 * the given stats and carrier unchanged.
 */
using Assets.Scripts.Engine;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class MissionCharacterStatsHelper : StatsHelper<MissionCharacterStatsHelper>
    {
        public override void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
        {
        }
    }
}

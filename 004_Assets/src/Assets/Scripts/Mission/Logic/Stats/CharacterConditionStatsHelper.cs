/*
 * A stats helper whose explicit computed-stats update has an empty body, so it leaves the stats it
 * is given unchanged.
 */
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class CharacterConditionStatsHelper : StatsHelper<CharacterConditionStatsHelper>
    {
        public override void UpdateComputedExplicit(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
        {
        }
    }
}

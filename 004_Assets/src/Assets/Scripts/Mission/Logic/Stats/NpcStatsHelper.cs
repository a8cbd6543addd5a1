/*
 * A stats helper with an empty mutable-initialisation override. It also holds the constant -1
 * under the name InvalidAnimatorNpcId.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class NpcStatsHelper : StatsHelper<NpcStatsHelper>
    {
        private const int InvalidAnimatorNpcId = -1;

        public override void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
        {
		}
	}
}

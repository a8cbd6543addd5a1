/*
 * A stats helper whose mutable initialisation, per-turn update and explicit update overrides all
 * have empty bodies, so the stats and carrier they receive stay unchanged. It also declares two
 * private static helpers that take a source character, a target character and damage flags, and
 * these do nothing either.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class CharacterConflictStatsHelper : StatsHelper<CharacterConflictStatsHelper>
    {
        public override void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
        {
		}

		public override void UpdateComputedTurn(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, int _deltaTurns)
		{
		}

		public override void UpdateComputedExplicit(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
		{
		}

		private static void UpdateComputedExplicitDerived(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, Character _source, Character _target, EApplyDamageFlags _flags)
		{
		}

		private static void UpdateComputedExplicitPrimary(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, Character _source, Character _target, EApplyDamageFlags _flags)
        {
        }
    }
}

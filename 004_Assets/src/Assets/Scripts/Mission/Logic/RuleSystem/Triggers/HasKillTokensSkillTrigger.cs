/*
 * Declares a category skill trigger that adds a kill-token threshold to the base activation check,
 * reading the count from the carrier's own stats.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
	public class HasKillTokensSkillTrigger<TEntity, TPayload> : CategorySkillTriggerBase<TEntity, TPayload> where TEntity : ISkillsCarrier where TPayload : ISkillPayload
	{
		private readonly int m_killTokensRequired;

		/// <summary>
		/// Holds when the carrier has gathered the kill tokens the skill requires.
		/// </summary>
		public override bool IsActive(IRulesCarrier _entity, IBuffedStatsCollectionHandle _stats)
		{
			// The base check runs first and short-circuits, so the stat is read only when it
			// passes; the count comes from _entity.EntityStats, not from _stats. Example: with
			// m_killTokensRequired at 3, a count of 3 passes and 2 fails.
			return base.IsActive(_entity, _stats) && _entity.EntityStats.Get_int(StatTypes.EStatType.Player_KillTokenCount) >= m_killTokensRequired;
		}
	}
}

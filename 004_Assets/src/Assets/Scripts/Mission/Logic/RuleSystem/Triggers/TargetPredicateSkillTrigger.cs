/*
 * Declares a skill trigger whose activation also depends on a caller-supplied test of the skill's
 * target entity, combined with the base check.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
	public class TargetPredicateSkillTrigger<T, TPayload> : SkillTriggerBase<T, TPayload> where T : ISkillsCarrier where TPayload : ISkillPayload
	{
		private readonly TargetPredicate m_Predicate;
		/// <summary>
		/// Receives the carrier typed as T, its buffed stats and the target's EntityId.
		/// </summary>
		public delegate bool TargetPredicate(T _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetId);

		/// <summary>
		/// Holds when the trigger's own predicate does and the target predicate accepts the skill's target.
		/// </summary>
		public override bool IsActive(IRulesCarrier _entity, IBuffedStatsCollectionHandle _stats)
		{
			// The base check short-circuits first; a null m_Predicate then counts as a pass. The
			// cast to T throws InvalidCastException if _entity is not a T.
			return base.IsActive(_entity, _stats) && (m_Predicate == null || m_Predicate((T)_entity, _stats, TargetEntityId));
		}
	}
}

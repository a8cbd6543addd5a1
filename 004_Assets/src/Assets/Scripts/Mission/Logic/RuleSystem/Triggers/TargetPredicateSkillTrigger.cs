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
		public delegate bool TargetPredicate(T _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetId);
	}
}

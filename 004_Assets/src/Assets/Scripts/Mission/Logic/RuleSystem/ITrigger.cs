/*
 * Contract for a rule trigger. It has category, frequency and sign, mandatory and condition flags,
 * its owning rule, a predicate over entity and buffed stats, an activity test and a reset.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    using Assets.Scripts.Engine;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;
    using System;

    public interface ITrigger
    {
        bool GetIsCategoryMatching(IRulesCarrier _entity);
        ETriggerFrequency Frequency { get; }
        ETriggerCategoryFlags Categories { get; }
        bool IsFrequencyMatching { get; }
        ETriggerSign Sign { get; }
        bool TriggerCondition { get; }
        bool IsMandatory { get; }
        ETriggerType Type { get; }
        IRule Owner { get; }
        /// <summary>
        /// Uses the three-argument engine Predicate, not System.Predicate.
        /// </summary>
        Predicate<ITrigger, IRulesCarrier, IBuffedStatsCollectionHandle> Predicate { get; }
        bool IsActive(IRulesCarrier _entity, IBuffedStatsCollectionHandle _stats);
        void Reset();
    }
}

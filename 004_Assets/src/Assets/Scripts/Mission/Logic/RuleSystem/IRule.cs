/*
 * Contract for a rule. A rule has a typed identity, a definition, buffed stat values, and
 * read-only lists of triggers, mandatory triggers and effects. It also offers checks for category
 * flags, fulfilment and activity conditions.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    using Assets.Scripts.Engine;
    using static Assets.Scripts.Mission.Definitions.RuleData;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.Utilities;
    using SharedBaseLib.Core;
    using System.Collections.ObjectModel;

    public interface IRule
    {
        Enum<RuleTypes> Type { get; }
        IRuleDefinition Definition { get; }
        BuffedReadonlyStatValueCollection StatValueCollection { get; }
        ReadOnlyCollection<ITrigger> Triggers { get; }
        ReadOnlyCollection<ITrigger> MandatoryTriggers { get; }
        ReadOnlyCollection<IEffect> Effects { get; }
        bool GetAreCategoryFlagsMatching(IRulesCarrier _entity);
        /// <summary>
        /// The caller supplies the trigger condition as an engine Predicate over trigger and
        /// carrier.
        /// </summary>
        bool IsFulfilled(IRulesCarrier _entity, Predicate<ITrigger, IRulesCarrier> _triggerCondition);
        bool MeetsActivityConditions(IRulesCarrier _entity);
        /// <summary>
        /// Returns nothing; its output goes into the caller's _cumulatedEffects list.
        /// </summary>
        void Apply(IRulesCarrier _entity, BBList<IEffect> _cumulatedEffects);
    }
}

/*
 * Contract for a rule effect. An effect matches trigger categories against an entity, can be
 * prepared, and is applied with buffed stats to yield an IEffectInstance; the shown effects return
 * null when nothing keeps running. It can also be reset.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    using Assets.Scripts.Engine;
    using Assets.Scripts.Mission.Logic.Components;
    using System;

    public interface IEffect
    {
        bool GetIsCategoryMatching(IRulesCarrier _entity);
        ETriggerCategoryFlags Categories { get; }
        IRule Owner { get; }
        EEffectType Type { get; }
        void Prepare(IRulesCarrier _entity);
        IEffectInstance Apply(IRulesCarrier _entity, Stats.IBuffedStatsCollectionHandle _stats);
        /// <summary>
        /// Uses the two-argument Predicate delegate from the engine framework.
        /// </summary>
        Predicate<IEffect, IRulesCarrier> Predicate { get; }
        void Reset();
    }
}

/*
 * Runs the rules of an entity for one trigger frequency. ApplyRules reaches the rules through the
 * entity's definition. It skips rules with no trigger of that frequency or whose mandatory
 * triggers don't match, and asks every trigger of the rest to be active. It gathers the effects of
 * fulfilled rules in a shared static list. These are then applied together through one
 * EffectsWrapper bound to the entity, with no stat values.
 */
using System.Diagnostics.CodeAnalysis;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public static class RulesHelper
    {
        private static readonly BBList<Enum<RuleTypes>> s_RulesList;

        private static readonly bool[] s_RulesSet;

        /// <summary>
        /// Static and shared by every call. It is cleared at the start of each call, and its
        /// contents are copied before effects are applied.
        /// </summary>
        private static readonly BBList<IEffect> s_Effects = new BBList<IEffect>();

        /// <summary>
        /// Applies the rules of the entity's definition that have a trigger of the frequency and whose triggers are all active: their matching effects are applied, the lasting instances added to the list.
        /// </summary>
        public static void ApplyRules(IRulesCarrier _entity, ETriggerFrequency _frequency, BBList<IEffectInstance> _effectInstances)
        {
            // An entity with no definition, or whose entity definition carries no rules
            // collection, gets no rules.
            IRulesCollectionCarrier carrier = _entity.Definition != null ? _entity.Definition.EntityDefinition as IRulesCollectionCarrier : null;
            if (carrier == null || carrier.RulesCollection == null)
            {
                return;
            }
            s_Effects.Clear();
            foreach (IRule rule in carrier.RulesCollection.Rules)
            {
                bool hasFrequency = false;
                foreach (ITrigger trigger in rule.Triggers)
                {
                    // The |= over all triggers means one trigger of the frequency is enough.
                    // Example: triggers with Turnwise and another frequency, asked for Turnwise,
                    // give true.
                    hasFrequency |= trigger.Frequency == _frequency;
                }
                if (!hasFrequency || !rule.GetAreCategoryFlagsMatching(_entity))
                {
                    continue;
                }
                // A handle is taken only when the rule has stat values; otherwise the triggers are
                // asked with null.
                IBuffedStatsCollectionHandle stats = rule.StatValueCollection != null ? rule.StatValueCollection.GetHandle() : null;
                // The lambda captures this rule's handle, so each trigger is asked IsActive with
                // the entity and that handle.
                if (rule.IsFulfilled(_entity, (_trigger, _carrier) => _trigger.IsActive(_carrier, stats)))
                {
                    rule.Apply(_entity, s_Effects);
                }
            }
            // A copy of the gathered effects, so this wrapper's list is unaffected when s_Effects
            // is cleared by a later call.
            EffectsWrapper effects = new EffectsWrapper(new BBList<IEffect>(s_Effects));
            effects.Entity = _entity;
            effects.ApplyEffects(_effectInstances);
        }
    }
}

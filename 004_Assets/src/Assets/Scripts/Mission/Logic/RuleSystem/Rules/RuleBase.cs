/*
 * Base of all rules. Each rule holds a definition, its parameters, lists of triggers, mandatory
 * triggers and effects, and a stat value collection. Callers check a rule in steps:
 * GetAreCategoryFlagsMatching tests the mandatory triggers, IsFulfilled tests every trigger with a
 * condition the caller gives, and MeetsActivityConditions tests the triggers flagged for activity
 * checks. Apply then prepares the triggers, lets ApplyInternal list the effects, and filters them
 * into the caller's list by category, by each effect's own predicate and by any extra conditions.
 * Subclasses hook in through PrepareTrigger, PrepareEffect and ApplyInternal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Assets.Scripts.Engine;
using static Assets.Scripts.Mission.Definitions.RuleData;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
        public abstract class RuleBase<T> : IRule where T : IRulesCarrier
        {
            private static readonly BBList<Predicate<IEffect, IRulesCarrier>> s_effectConditionsList;

            private static readonly BBList<Predicate<ITrigger, IRulesCarrier>> s_triggerConditionsList;

            private static readonly BBList<IEffect> s_UnfilteredEffects;
            
            /// <summary>
            /// Static and protected, so one trigger set is shared by all rules with the same T.
            /// </summary>
            protected static readonly TriggerSet s_TriggerSet = new TriggerSet();

            private readonly IRuleDefinition m_Definition;

            private readonly BBList<ITrigger> m_Triggers;

            private readonly BBList<ITrigger> m_MandatoryTriggers;

            private readonly BBList<IEffect> m_Effects;

            /// <summary>
            /// Read-only views over the three lists. Callers cannot change them, but changes made
            /// to the lists inside the class show through at once.
            /// </summary>
            private readonly ReadOnlyCollection<ITrigger> m_TriggersAccess;

            private readonly ReadOnlyCollection<ITrigger> m_MandatoryTriggersAccess;

            private readonly ReadOnlyCollection<IEffect> m_EffectsAccess;

            /// <summary>
            /// No constructor here assigns it, so StatValueCollection returns null; RulesHelper
            /// then gives the triggers a null stats handle.
            /// </summary>
            private readonly BuffedReadonlyStatValueCollection m_StatValueCollection;

            private IEnumerable<float> m_Parameters;
            
            protected RuleBase() : this(null, null)
            {
            }

            protected RuleBase(IRuleDefinition _definition, IEnumerable<float> _parameters)
            {
                this.m_Definition = _definition;
                this.m_Parameters = _parameters;
                this.m_Triggers = new BBList<ITrigger>();
                this.m_MandatoryTriggers = new BBList<ITrigger>();
                this.m_Effects = new BBList<IEffect>();
                this.m_TriggersAccess = new ReadOnlyCollection<ITrigger>(this.m_Triggers);
                this.m_MandatoryTriggersAccess = new ReadOnlyCollection<ITrigger>(this.m_MandatoryTriggers);
                this.m_EffectsAccess = new ReadOnlyCollection<IEffect>(this.m_Effects);
            }

            public Enum<RuleTypes> Type
            {
                get { return this.m_Definition.Type; }
            }

            public IRuleDefinition Definition
            {
                get { return this.m_Definition; }
            }

            public BuffedReadonlyStatValueCollection StatValueCollection
            {
                get { return this.m_StatValueCollection; }
            }

            public ReadOnlyCollection<ITrigger> Triggers
            {
                get { return this.m_TriggersAccess; }
            }

            public ReadOnlyCollection<ITrigger> MandatoryTriggers
            {
                get { return this.m_MandatoryTriggersAccess; }
            }

            public ReadOnlyCollection<IEffect> Effects
            {
                get { return this.m_EffectsAccess; }
            }

            /// <summary>
            /// Every mandatory trigger must match the entity's categories. With no mandatory
            /// triggers the result is true.
            /// </summary>
            public bool GetAreCategoryFlagsMatching(IRulesCarrier _entity)
            {
                foreach (ITrigger trigger in this.m_MandatoryTriggersAccess)
                {
                    if (!trigger.GetIsCategoryMatching(_entity))
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// The caller supplies the test, and the rule is fulfilled when every trigger passes
            /// it; a rule with no triggers is always fulfilled. RulesHelper passes a test that asks
            /// each trigger's IsActive.
            /// </summary>
            public bool IsFulfilled(IRulesCarrier _entity, Predicate<ITrigger, IRulesCarrier> _triggerCondition)
            {
                foreach (ITrigger trigger in this.m_TriggersAccess)
                {
                    if (!_triggerCondition(trigger, _entity))
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Only triggers that are IActivityConditionTrigger with ActivityCondition set are
            /// tested, and each must match the entity's categories. Other triggers never make this
            /// false.
            /// </summary>
            public bool MeetsActivityConditions(IRulesCarrier _entity)
            {
                foreach (ITrigger trigger in this.m_TriggersAccess)
                {
                    IActivityConditionTrigger activityTrigger = trigger as IActivityConditionTrigger;
                    if (activityTrigger != null && activityTrigger.ActivityCondition && !trigger.GetIsCategoryMatching(_entity))
                    {
                        return false;
                    }
                }
                return true;
            }
            
            public IEnumerable<float> Parameters
            {
                get
                {
                    return this.m_Parameters;
                }
                private set
                {
                    this.m_Parameters = value;
                }
            }

            /// <summary>
            /// Adds the rule's effects that match the entity (their categories and conditions) to the cumulated effects; an entity of another kind gets none.
            /// </summary>
            public void Apply(IRulesCarrier _entity, BBList<IEffect> _cumulatedEffects)
            {
                // A rule is typed to one kind of carrier; any other carrier is skipped quietly and
                // adds nothing.
                if (!(_entity is T))
                {
                    return;
                }
                T entity = (T)_entity;
                // All triggers are prepared before ApplyInternal lists any effect.
                foreach (ITrigger trigger in this.m_Triggers)
                {
                    this.PrepareTrigger(entity, trigger);
                }
                // A new list on each call, so nothing from an earlier Apply is filtered again.
                BBList<IEffect> unfilteredEffects = new BBList<IEffect>();
                this.ApplyInternal(entity, unfilteredEffects);
                // This overload passes no extra conditions, so only each effect's categories and
                // its own predicate decide.
                this.FilterEffects(entity, unfilteredEffects, _cumulatedEffects);
            }

            protected virtual void PrepareTrigger(T _entity, ITrigger _trigger)
            {
            }

            protected virtual void PrepareEffect(T _entity, IEffect _effect)
            {
            }

            /// <summary>
            /// Readies each of the rule's effects for the entity and lists them.
            /// </summary>
            protected virtual void ApplyInternal(T _entity, BBList<IEffect> _unfilteredEffects)
            {
                // Default listing: every effect of the rule in list order, each prepared for the
                // entity before it is added.
                foreach (IEffect effect in this.m_Effects)
                {
                    this.PrepareEffect(_entity, effect);
                    _unfilteredEffects.Add(effect);
                }
            }

            protected static void AddRuleStats(RuleDefinition _definition, IEnumerable<EStatType> _statTypes)
            {
            }

            /// <summary>
            /// An empty condition list makes TrueForAll true for every effect, so no extra
            /// condition applies.
            /// </summary>
            protected void FilterEffects(T _entity, IList<IEffect> _sourceEffects, BBList<IEffect> _cumulatedEffects)
            {
                this.FilterEffects(_entity, _sourceEffects, _cumulatedEffects, new BBList<Predicate<IEffect, IRulesCarrier>>());
            }

            /// <summary>
            /// Wraps a single condition in a list; a null condition counts as passing.
            /// </summary>
            protected void FilterEffects(T _entity, IList<IEffect> _sourceEffects, BBList<IEffect> _cumulatedEffects, Predicate<IEffect, IRulesCarrier> _effectCondition)
            {
                BBList<Predicate<IEffect, IRulesCarrier>> effectConditions = new BBList<Predicate<IEffect, IRulesCarrier>>();
                effectConditions.Add(_effectCondition);
                this.FilterEffects(_entity, _sourceEffects, _cumulatedEffects, effectConditions);
            }

            /// <summary>
            /// Keeps the effects whose categories match the entity and that pass their own predicate and each condition.
            /// </summary>
            private void FilterEffects(T _entity, IList<IEffect> _sourceEffects, BBList<IEffect> _cumulatedEffects, BBList<Predicate<IEffect, IRulesCarrier>> _effectConditions)
            {
                // Effects are appended in source order after whatever the cumulated list already
                // holds, and nothing is removed from it.
                foreach (IEffect effect in _sourceEffects)
                {
                    // An effect whose categories don't match the entity, or whose own predicate
                    // rejects it, is dropped before the extra conditions are asked.
                    if (!effect.GetIsCategoryMatching(_entity) || (effect.Predicate != null && !effect.Predicate(effect, _entity)))
                    {
                        continue;
                    }
                    // Every condition must pass, and null entries are skipped. Example: with
                    // conditions [null, c], an effect is kept only when c(effect, entity) is true.
                    if (_effectConditions.TrueForAll(_condition => _condition == null || _condition(effect, _entity)))
                    {
                        _cumulatedEffects.Add(effect);
                    }
                }
            }
        }
}

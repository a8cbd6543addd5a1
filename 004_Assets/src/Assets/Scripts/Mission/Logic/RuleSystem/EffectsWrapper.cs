/*
 * Holds a list of effects with an optional filter predicate and applies them to an entity with its
 * stats. Entity and StatValueCollection are set after construction or by the protected
 * constructor. ApplyEffects then prepares and applies each effect the predicate lets through, each
 * with its own stats handle. Subclasses change how effects are prepared through PrepareEffect.
 */
using System;
using Assets.Scripts.Engine;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class EffectsWrapper : ICloneable
    {
        protected EffectsWrapper() : this(null)
        {
        }

        public EffectsWrapper(BBList<IEffect> _effects)
            : this(_effects, null)
        {
        }

        public EffectsWrapper(BBList<IEffect> _effects, Predicate<IEffect, IRulesCarrier> _predicate)
        {
            this.m_EffectsPredicate = _predicate;
            this.m_Effects = _effects;
        }

        protected EffectsWrapper(BBList<IEffect> _effects, Predicate<IEffect, IRulesCarrier> _predicate, IRulesCarrier _entity, BuffedReadonlyStatValueCollection _statValueCollection)
        {
            this.Entity = _entity;
            this.StatValueCollection = _statValueCollection;
            this.m_EffectsPredicate = _predicate;
            this.m_Effects = _effects;
        }

        public virtual object Clone()
        {
            // MemberwiseClone copies references: the effects list and predicate are shared, while
            // Entity and StatValueCollection can be set on the copy alone.
            return MemberwiseClone();
        }

        /// <summary>
        /// Applies each effect that the predicate lets through to the entity, with the stats; the instances that last are added to the list given.
        /// </summary>
        public void ApplyEffects(BBList<IEffectInstance> _effectInstances = null)
        {
            // A wrapper with no effect list applies nothing and adds no instance.
            if (this.m_Effects == null)
            {
                return;
            }
            foreach (IEffect effect in this.m_Effects)
            {
                // The predicate is asked with the wrapper's entity, and a null predicate lets
                // every effect through.
                if (this.m_EffectsPredicate != null && !this.m_EffectsPredicate(effect, this.m_Entity))
                {
                    continue;
                }
                // Preparing comes before the handle and Apply, so state a subclass sets here (such
                // as SkillEffectsWrapper's payload) is in place when Apply reads it.
                this.PrepareEffect(effect);
                // Each effect gets its own handle, disposed by using right after its Apply.
                // Without a stat collection the effect receives null.
                using (IBuffedStatsCollectionHandle stats = this.m_StatValueCollection != null ? this.m_StatValueCollection.GetHandle() : null)
                {
                    IEffectInstance effectInstance = effect.Apply(this.m_Entity, stats);
                    // Effects that return null have already finished. The list may be null when
                    // the caller does not need the instances.
                    if (effectInstance != null && _effectInstances != null)
                    {
                        _effectInstances.Add(effectInstance);
                    }
                }
            }
        }

        /// <summary>
        /// By default each effect is prepared against the wrapper's entity.
        /// </summary>
        protected virtual void PrepareEffect(IEffect _effect)
        {
            _effect.Prepare(this.m_Entity);
        }

        public IRulesCarrier Entity
        {
            set
            {
                this.m_Entity = value;
            }
        }

        public BuffedReadonlyStatValueCollection StatValueCollection
        {
            set
            {
                this.m_StatValueCollection = value;
            }
        }

        protected readonly Predicate<IEffect, IRulesCarrier> m_EffectsPredicate;

        protected readonly BBList<IEffect> m_Effects;

        private IRulesCarrier m_Entity;

        private BuffedReadonlyStatValueCollection m_StatValueCollection;
    }
}

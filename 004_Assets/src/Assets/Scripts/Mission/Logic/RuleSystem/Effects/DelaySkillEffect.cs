/*
 * Skill effect that holds back a set of wrapped skill effects until a condition holds. Apply
 * clones the wrapper, binds the clone to the entity, stats and payload, and returns a
 * DelayEffectInstance. Each Update of that instance re-checks the condition. Once the condition
 * passes, the wrapped effects are applied a single time and their instances handed to the base
 * wrapper instance, which then decides how long it keeps running.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;
    using AcierProtocol;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Animation;
    using SharedBaseLib.Core;

    public class DelaySkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier, ISuperBuffsStatsCarrier
        where TPayload : ISkillPayload
    {
        /// <summary>
        /// Evaluated on every update until it returns true. A null condition lets the wrapped
        /// effects fire on the first update.
        /// </summary>
        public delegate bool DelayCondition(IEffect _effect, T _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetEntityId, TPayload _payload);

        private readonly DelayCondition m_condition;
        private readonly SkillEffectsWrapper m_wrapper;

        /// <summary>
        /// Owns the waiting phase; the wrapped instances start empty and are added only when the
        /// condition passes.
        /// </summary>
        protected class DelayEffectInstance : WrapperEffectInstance
        {
            private readonly DelayCondition m_condition;
            private readonly SkillEffectsWrapper m_wrapper;
            private readonly EntityId m_targetEntityId;
            /// <summary>
            /// True while waiting. It is cleared when the wrapped effects fire or on abort, so they
            /// fire at most once.
            /// </summary>
            private bool m_active;
            private readonly T m_entity;
            private readonly IBuffedStatsCollectionHandle m_stats;
            private readonly TPayload m_payload;

            public DelayEffectInstance(IEffect _effect, DelayCondition _condition, SkillEffectsWrapper _wrapper, EntityId _targetEntityId, T _entity, IBuffedStatsCollectionHandle _stats, TPayload _payload)
                : base(_effect, null)
            {
                m_condition = _condition;
                m_wrapper = _wrapper;
                m_targetEntityId = _targetEntityId;
                m_entity = _entity;
                m_stats = _stats;
                m_payload = _payload;
                m_active = true;
            }

            /// <summary>
            /// Waits for the condition, then applies the wrapped effects once and runs as long as they run.
            /// </summary>
            public override bool Update()
            {
                if (m_active)
                {
                    // The condition gets the typed payload captured at apply time, not the live
                    // Payload property.
                    if (m_condition != null && !m_condition(Effect, m_entity, m_stats, m_targetEntityId, m_payload))
                    {
                        // Condition not met yet: the instance stays alive and the base update is
                        // skipped.
                        return true;
                    }
                    // Cleared before applying, so later updates go straight to the base update.
                    m_active = false;
                    BBList<IEffectInstance> instances = new BBList<IEffectInstance>();
                    // The clone made in Apply is the one applied, so its bound entity, stats and
                    // payload are used.
                    m_wrapper.ApplyEffects(instances);
                    AddWrappedEffectInstances(instances);
                }
                // Once fired, whether the instance keeps running depends on the base wrapper.
                return base.Update();
            }

            public override void Abort()
            {
                // After an abort, later updates skip the condition and the wrapped effects never
                // fire.
                m_active = false;
                base.Abort();
            }
        }

        /// <summary>
        /// Holds the wrapped effects back until the delay condition holds.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Binding happens on a clone, never on m_wrapper itself, so m_wrapper keeps its
            // unbound settings.
            SkillEffectsWrapper wrapper = (SkillEffectsWrapper)m_wrapper.Clone();
            wrapper.Entity = _entity;
            wrapper.StatValueCollection = _stats.StatValueCollection;
            wrapper.Payload = Payload;
            // A payload of another type becomes default(TPayload), as in ActionSkillEffect.
            TPayload payload = Payload is TPayload ? (TPayload)Payload : default(TPayload);
            return new DelayEffectInstance(this, m_condition, wrapper, TargetEntityId, _entity, _stats, payload);
        }
    }
}

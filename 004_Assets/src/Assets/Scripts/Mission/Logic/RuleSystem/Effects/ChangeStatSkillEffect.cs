/*
 * Skill effect that changes one stat of its target while it runs. Apply looks the target up by id
 * and skips it when it is missing, when the activity predicate rejects it, or when its buffs hold
 * no stats container for the stat. Otherwise it replaces the stat's value with the value modifier
 * applied to the current buffed value. The instance keeps only the target id and the abort
 * modifier, and its Abort looks the target up again and applies the abort modifier the same way.
 * The two functions must therefore undo each other for the stat to end where it started.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Stats.Buffs;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using System;
    using System.Diagnostics;

    [DebuggerDisplay("m_StatType = {m_StatType}, m_ValueModifier = {m_ValueModifier}")]
    public class ChangeStatSkillEffect<T, TPayload, TValueType> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
        where TValueType : struct
    {
        private readonly EStatType m_StatType;
        private readonly Func<TValueType, TValueType> m_ValueModifier;
        private readonly Func<TValueType, TValueType> m_ValueAbortModifier;
        private readonly Predicate<IEntity> m_activityPredicate = null;

        public class EffectInstance : EffectInstanceBase
        {
            private bool m_Aborted;
            /// <summary>
            /// Only the id is kept, so Abort acts on whichever entity holds that id when it runs,
            /// and does nothing if no entity does.
            /// </summary>
            private readonly EntityId m_TargetId;
            private readonly EStatType m_StatType;
            private readonly Func<TValueType, TValueType> m_ValueAbortModifier;
            private readonly Predicate<IEntity> m_activityPredicate = null;

            public EffectInstance(IEffect _effect, EntityId _targetId, EStatType _statType, Func<TValueType, TValueType> _valueAbortModifier, Predicate<IEntity> _activityPredicate)
                : base(_effect)
            {
                m_TargetId = _targetId;
                m_StatType = _statType;
                m_ValueAbortModifier = _valueAbortModifier;
                m_activityPredicate = _activityPredicate;
            }

            /// <summary>
            /// The changed stat stays changed until the effect is aborted.
            /// </summary>
            public override bool Update()
            {
                return !m_Aborted;
            }

            public override void Abort()
            {
                // The instance is marked aborted first, so Update reports finished even when the
                // target is gone and nothing is restored.
                m_Aborted = true;

                IBuffable buffCarrier = Singletons.Get<IEntityManager>().TryGetEntity<IBuffable>(m_TargetId);
                if (buffCarrier == null || (m_activityPredicate!=null && m_activityPredicate(buffCarrier)==false))
                    return;

                IStatsContainer stats;
                if (BuffsHelper.TryGetStats(buffCarrier.Buffs, m_TargetId, m_StatType, out stats))
                {
                    BuffableValue<TValueType> buffed = stats.GetValue<TValueType>(m_StatType);
                    // With value modifier v => v + 2 and abort modifier v => v - 2, a buffed value
                    // of 5 becomes 7 on Apply and 5 again on Abort. Because the abort works from
                    // the current buffed value, any change made in between is carried along.
                    TValueType newValue = m_ValueAbortModifier(buffed.GetBuffedValue());
                    buffed.SetValue(newValue);

                    // Visibility changes also signal the entity: the player through
                    // LogicMain.PlayerEntity, any other entity through a fresh lookup.
                    if (m_StatType == EStatType.Visibility)
                    {
                        if(m_TargetId== Singletons.Get<IEntityManager>().PlayerEntityId)
                            LogicMain.PlayerEntity.SignalVisibilityModifierChanged();
                        else
                            Singletons.Get<IEntityManager>().TryGetEntity<IBuffable>(m_TargetId).SignalVisibilityModifierChanged();
                    }
                        
                }
            }

        }

        /// <summary>
        /// Changes the target's stat with the value modifier; the instance changes it back with the abort modifier.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // The target comes from TargetEntityId, not from the carrier passed in.
            IBuffable buffCarrier = Singletons.Get<IEntityManager>().TryGetEntity<IBuffable>(TargetEntityId);
            if (buffCarrier == null || (m_activityPredicate != null && m_activityPredicate(buffCarrier) == false))
                return null;

            IStatsContainer stats;
            if (!BuffsHelper.TryGetStats(buffCarrier.Buffs, TargetEntityId, m_StatType, out stats))
                return null;

            BuffableValue<TValueType> buffed = stats.GetValue<TValueType>(m_StatType);
            buffed.SetValue(m_ValueModifier(buffed.GetBuffedValue()));
            // The early exits return no instance, so in those cases no Abort will ever run to
            // change the stat back.
            return new EffectInstance(this, TargetEntityId, m_StatType, m_ValueAbortModifier, m_activityPredicate);
        }
    }
}

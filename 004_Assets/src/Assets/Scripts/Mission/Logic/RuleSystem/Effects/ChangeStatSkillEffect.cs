using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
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
            private readonly EntityId m_TargetId;
            private readonly EStatType m_StatType;
            private readonly Func<TValueType, TValueType> m_ValueAbortModifier;
            private readonly Predicate<IEntity> m_activityPredicate = null;

            public override void Abort()
            {
                m_Aborted = true;

                IBuffable buffCarrier = Singletons.Get<IEntityManager>().TryGetEntity<IBuffable>(m_TargetId);
                if (buffCarrier == null || (m_activityPredicate!=null && m_activityPredicate(buffCarrier)==false))
                    return;

                IStatsContainer stats;
                if (BuffsHelper.TryGetStats(buffCarrier.Buffs, m_TargetId, m_StatType, out stats))
                {
                    BuffableValue<TValueType> buffed = stats.GetValue<TValueType>(m_StatType);
                    TValueType newValue = m_ValueAbortModifier(buffed.GetBuffedValue());
                    buffed.SetValue(newValue);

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
    }
}

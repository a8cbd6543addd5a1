using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using System;

    /// <summary>
    /// This effect will apply a buff.
    /// </summary>
    public class BuffEffect<T> : TargetEffectBase<T>
        where T : IRulesCarrier
    {
        public class EffectInstance : EffectInstanceBase
        {
            private readonly IBuffsCarrier m_TargetEntity;
            private readonly IBuff m_Buff;
            private readonly Predicate<IBuffsCarrier> m_activityPredicate;

            public override void Abort()
            {
                m_TargetEntity.Buffs.RemoveBuff(m_Buff);
            }
        }

        private readonly IBuffGenerator m_BuffGenerator;
        private readonly Predicate<IBuffsCarrier> m_ActivityPredicate;
    
        private static readonly BBList<IBuff> s_BuffList = new BBList<IBuff>();
    }
}

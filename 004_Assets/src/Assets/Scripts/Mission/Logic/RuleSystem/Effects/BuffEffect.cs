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
            /// <summary>
            /// With no predicate, only the buff's own running state decides the lifetime.
            /// </summary>
            private readonly Predicate<IBuffsCarrier> m_activityPredicate;

            public EffectInstance(IEffect _effect, IBuffsCarrier _targetEntity, IBuff _buff, Predicate<IBuffsCarrier> _activityPredicate)
                : base(_effect)
            {
                m_TargetEntity = _targetEntity;
                m_Buff = _buff;
                m_activityPredicate = _activityPredicate;
            }

            /// <summary>
            /// The buff runs as long as it is running on its carrier and the activity predicate holds.
            /// </summary>
            public override bool Update()
            {
                // The predicate is checked on every update. Once it fails, the buff is removed and
                // the instance ends in the same call.
                if (m_activityPredicate != null && !m_activityPredicate(m_TargetEntity))
                {
                    Abort();
                    return false;
                }
                return m_Buff.IsRunning;
            }

            public override void Abort()
            {
                // The buff is removed from the carrier it was put on, not from the rule carrier.
                m_TargetEntity.Buffs.RemoveBuff(m_Buff);
            }
        }

        private readonly IBuffGenerator m_BuffGenerator;
        private readonly Predicate<IBuffsCarrier> m_ActivityPredicate;
    
        /// <summary>
        /// One list for each closed T, reused on every Apply instead of allocating a new one.
        /// </summary>
        private static readonly BBList<IBuff> s_BuffList = new BBList<IBuff>();

        /// <summary>
        /// Makes the buffs of the generator for the target and puts them on its buffs; one instance per buff.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            return BuffEffectHelper.ApplyBuffs(this, m_BuffGenerator, m_ActivityPredicate, _entity, TargetEntityId, s_BuffList);
        }
    }
}

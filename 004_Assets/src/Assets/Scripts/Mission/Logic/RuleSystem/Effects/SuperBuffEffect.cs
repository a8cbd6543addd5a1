using System;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
        public class SuperBuffEffect<T> : TargetEffectBase<T> where T : IRulesCarrier
        {
            public class EffectInstance : EffectInstanceBase
            {
                private readonly ISuperBuffsStatsCarrier m_TargetEntity;

                private readonly IBuff m_Buff;

                private readonly int m_RuleDefinitionId;

                private readonly Predicate<ISuperBuffsStatsCarrier> m_ActivityPredicate;

                public override void Abort()
                {
                    this.m_TargetEntity.SuperBuffsStatsHandle.DeactivateBuff(this.m_RuleDefinitionId, this.m_Buff.Definition.Type);
                }
            }
            
            private readonly IBuffGenerator m_BuffGenerator;

            private readonly int m_RuleDefinitionId;

            private readonly Predicate<ISuperBuffsStatsCarrier> m_ActivityPredicate;

            private static readonly BBList<IBuff> s_BuffList = new BBList<IBuff>();
        }
}

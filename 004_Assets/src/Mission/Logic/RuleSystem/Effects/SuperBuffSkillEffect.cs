using System;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class SuperBuffSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        private readonly IBuffGenerator m_BuffGenerator;
        private readonly int m_RuleDefinitionId;
        private readonly Predicate<ISuperBuffsStatsCarrier> m_ActivityPredicate;
    }
}

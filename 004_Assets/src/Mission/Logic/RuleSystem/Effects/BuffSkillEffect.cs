using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using System;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class BuffSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        private readonly IBuffGenerator m_BuffGenerator;
        private readonly Predicate<IBuffsCarrier> m_ActivityPredicate;
    }
}

using System;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Rules;
using Assets.Scripts.Mission.Logic.Stats;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class GiveHpByChanceEffect<T, TPayload> : SkillEffectBase<T, TPayload> 
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        private readonly Func<T, IBuffedStatsCollectionHandle, float> m_ChanceGetter;
        private readonly Func<T, IBuffedStatsCollectionHandle, float> m_HpBonusGetter;
    }
}

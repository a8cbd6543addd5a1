/*
 * Skill effect that, by a chance read from stats, adds a health bonus to the target's current
 * health, capped at its actual maximum health when one is set. Both the chance and the bonus are
 * computed per apply by getter delegates.
 */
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
        /// <summary>
        /// Returns the chance in the same 0 to 1 range as Random.value.
        /// </summary>
        private readonly Func<T, IBuffedStatsCollectionHandle, float> m_ChanceGetter;
        private readonly Func<T, IBuffedStatsCollectionHandle, float> m_HpBonusGetter;

        /// <summary>
        /// By the chance, gives the target the health bonus, up to its maximum health.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Random.value lies in [0,1]. With a chance of 0.25, a roll of 0.3 returns early and a
            // roll of 0.1 heals. A chance of 0 never heals; a chance of 1 heals unless the roll is
            // exactly 1.
            if (UnityEngine.Random.value >= m_ChanceGetter(_entity, _stats))
            {
                return null;
            }
            // Falls back to the entity itself when no stats carrier is found for the target id.
            IEntityStatsCarrier target = EffectTargetHelper.GetTargetEntity<IEntityStatsCarrier>(_entity, TargetEntityId) ?? _entity;
            EntityStats stats = target.EntityStats;
            // The bonus is computed from the applying entity and its stats, not the target's.
            float health = stats.Get_float(StatTypes.EStatType.Character_Conflict_Health) + m_HpBonusGetter(_entity, _stats);
            float maxHealth = stats.Get_float(StatTypes.EStatType.Character_Conflict_ActualMaxHealth);
            // Health 80, bonus 30 and max 100 store 100. With a max of 0 or less, 110 is stored
            // uncapped.
            stats.Set_float(StatTypes.EStatType.Character_Conflict_Health, maxHealth > 0f ? Mathf.Min(health, maxHealth) : health);
            return null;
        }
    }
}

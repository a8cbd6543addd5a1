/*
 * Skill effect that passes its buff generator, rule definition id and activity predicate to
 * BuffEffectHelper.ApplySuperBuffs for the target. It returns the helper's instance.
 */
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
        /// <summary>
        /// Passed to the helper alongside the buffs.
        /// </summary>
        private readonly int m_RuleDefinitionId;
        /// <summary>
        /// Typed on ISuperBuffsStatsCarrier, unlike BuffSkillEffect's predicate, which is typed on
        /// IBuffsCarrier.
        /// </summary>
        private readonly Predicate<ISuperBuffsStatsCarrier> m_ActivityPredicate;

        /// <summary>
        /// Static per closed generic type and separate from BuffSkillEffect's list. All instances
        /// with the same T and TPayload share it.
        /// </summary>
        private static readonly SharedBaseLib.Core.BBList<IBuff> s_BuffList = new SharedBaseLib.Core.BBList<IBuff>();

        /// <summary>
        /// Adds the generator's buffs as super buffs of the rule definition to the skill's target.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            return BuffEffectHelper.ApplySuperBuffs(this, m_BuffGenerator, m_RuleDefinitionId, m_ActivityPredicate, _entity, TargetEntityId, s_BuffList);
        }
    }
}

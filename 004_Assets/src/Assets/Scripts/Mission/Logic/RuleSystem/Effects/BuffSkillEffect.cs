/*
 * Skill effect that asks BuffEffectHelper to put buffs made by the generator on the target, with
 * the activity predicate passed along. It returns whatever instance the helper gives.
 */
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
        /// <summary>
        /// Handed to the helper together with the buffs.
        /// </summary>
        private readonly Predicate<IBuffsCarrier> m_ActivityPredicate;

        /// <summary>
        /// Static, so every BuffSkillEffect with the same T and TPayload shares this one list, and
        /// the helper receives it on each call.
        /// </summary>
        private static readonly SharedBaseLib.Core.BBList<IBuff> s_BuffList = new SharedBaseLib.Core.BBList<IBuff>();

        /// <summary>
        /// Puts the generator's buffs on the skill's target.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            return BuffEffectHelper.ApplyBuffs(this, m_BuffGenerator, m_ActivityPredicate, _entity, TargetEntityId, s_BuffList);
        }
    }
}

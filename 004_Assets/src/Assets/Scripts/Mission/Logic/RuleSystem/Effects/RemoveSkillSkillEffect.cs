/*
 * Skill effect that removes one fixed skill type from the skills of the target. When no target
 * resolves, it removes the skill from the entity's own skills.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.UI;
    using Assets.Scripts.Mission.UI.LogicInterface;
    using Assets.Scripts.Mission.Utilities;

    /// <summary>
    /// Works on any skills carrier; TPayload is not read.
    /// </summary>
    public class RemoveSkillSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        /// <summary>
        /// The one skill type this effect removes.
        /// </summary>
        private readonly Enum<SkillTypes> m_SkillType;

        /// <summary>
        /// Removes the skill of the effect's type from the target.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Falls back to _entity when the target lookup yields null, so the removal has a
            // carrier whenever _entity is set.
            ISkillsCarrier target = EffectTargetHelper.GetTargetEntity<ISkillsCarrier>(_entity, TargetEntityId) ?? _entity;
            // This method does not check beforehand whether the skill is present.
            target.Skills.RemoveSkill(m_SkillType);
            return null;
        }
    }
}

/*
 * Skill effect that resolves a source character and a target character. It hands both to
 * CombatHelper.ApplySkillDamage, together with the entity, its buffed stats and fixed damage
 * flags.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Mission.Logic.Combat;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;

    public class GeneralDamageSkillEffect<T, TPayload> : ParticipantCarrierSkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        /// <summary>
        /// Passed unchanged to the damage call.
        /// </summary>
        private readonly EApplyDamageFlags m_flags;

        /// <summary>
        /// Deals the skill's damage from the source to the target.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // The source comes from the participant-carrier base; the target comes from the
            // effect's target id.
            Entities.Character source = GetSourceCharacter(_entity);
            Entities.Character target = EffectTargetHelper.GetTargetEntity<Entities.Character>(_entity, TargetEntityId);
            // If either lookup yields null, no damage is dealt and nothing is returned to run.
            if (source != null && target != null)
            {
                CombatHelper.ApplySkillDamage(_entity, source, target, _stats, m_flags);
            }
            return null;
        }
    }
}

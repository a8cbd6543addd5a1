/*
 * Skill effect that caps a character's current notoriety at a fixed maximum. It only ever lowers
 * the value and keeps no running instance.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using AcierProtocol;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.Utilities;

    public class NotorietyChangeSkillEffect<T> : SkillEffectBase<T, EntityIdSkillPayload>
        where T : ISkillsCarrier
    {
        /// <summary>
        /// Upper bound the target's notoriety is brought down to.
        /// </summary>
        private readonly float m_NotorietyMax;

        /// <summary>
        /// Brings the notoriety of the payload's character down to the effect's maximum.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Reads the untyped Payload property and casts it here.
            EntityIdSkillPayload payload = Payload as EntityIdSkillPayload;
            // An entity id payload picks the target; without one, the effect's own target id is
            // used.
            EntityId targetId = payload != null ? payload.Id : TargetEntityId;
            IEntityStatsCarrier target = EffectTargetHelper.GetTargetEntity<IEntityStatsCarrier>(_entity, targetId);
            // An unresolved target leaves everything unchanged.
            if (target == null)
            {
                return null;
            }
            float notoriety = target.EntityStats.Get_float(StatTypes.EStatType.MissionCharacter_CurrentNotoriety);
            // With a maximum of 20, notoriety 35 becomes 20 while 10 stays 10.
            if (notoriety > m_NotorietyMax)
            {
                target.EntityStats.Set_float(StatTypes.EStatType.MissionCharacter_CurrentNotoriety, m_NotorietyMax);
            }
            return null;
        }
    }
}

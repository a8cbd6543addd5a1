using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// A skill effect between two combat participants: the source (the rule carrier unless set) and the skill's target.
    /// </summary>
    public abstract class ParticipantCarrierSkillEffectBase<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        EntityId m_sourceEntityId;

        public EntityId SourceEntityId
        {
            get { return m_sourceEntityId; }
            set { m_sourceEntityId = value; }
        }

        /// <summary>
        /// The character the effect comes from: the set source, else the rule carrier.
        /// </summary>
        protected Entities.Character GetSourceCharacter(T _entity)
        {
            // InvalidId means no source was set, so the carrier is used. A carrier that is not a
            // Character gives null.
            if (m_sourceEntityId.CompareTo(EntityId.InvalidId) == 0)
            {
                return _entity as Entities.Character;
            }
            // The source is resolved the same way as a target, relative to the carrier.
            return EffectTargetHelper.GetTargetEntity<Entities.Character>(_entity, m_sourceEntityId);
        }
    }
}

using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public abstract class ParticipantCarrierSkillEffectBase<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        EntityId m_sourceEntityId;

        public EntityId SourceEntityId
        {
            set { m_sourceEntityId = value; }
        }
    }
}

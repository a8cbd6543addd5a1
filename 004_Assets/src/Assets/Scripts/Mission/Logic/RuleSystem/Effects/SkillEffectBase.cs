using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public abstract class SkillEffectBase<T, TPayload> : TargetEffectBase<T>, ISkillPayloadCarrier, ISkillEffect
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        ISkillPayload m_payload;

        public override void Reset()
        {
            m_payload = null;
            // The target id is cleared as well, so it must be set again before the next Apply.
            TargetEntityId = EntityId.InvalidId;
        }

        public override void ComputeTargetEntityId(IRulesCarrier _rulesCarrier)
        {
            // overriden because complex target search happens in skills. single target effects should not need to know what/whom they should target
        }

        public ISkillPayload Payload
        {
            get { return m_payload; }
            // A payload that is not a TPayload is stored as null.
            set { m_payload = value is TPayload ? value : null; }
        }
    }
}

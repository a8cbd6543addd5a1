/*
 * Animator-listening base for skill effects that carries a skill payload. Payload keeps an
 * assigned value only if it is a TPayload and stores null otherwise, so assigning a payload of
 * another type clears any earlier one. Reset clears it.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public abstract class AnimatorListeningSkillEffectBase<T, TPayload> : AnimatorListeningEffectBase<T>, ISkillPayloadCarrier
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        ISkillPayload m_payload;

        public override void Reset()
        {
            m_payload = null;
        }

        public ISkillPayload Payload
        {
            get { return m_payload; }
            set { m_payload = value is TPayload ? value : null; }
        }
    }
}

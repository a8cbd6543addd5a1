/*
 * Payload-carrying form of the animator-listening effects wrapper. An assigned payload is kept
 * only if it is a TPayload, otherwise null is stored, and Reset clears it.
 */
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class AnimatorListeningSkillEffectsWrapper<T, TPayload> : AnimatorListeningEffectsWrapper<T>, ISkillPayloadCarrier
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        ISkillPayload m_payload;

        public ISkillPayload Payload
        {
            get { return m_payload; }
            set { m_payload = value is TPayload ? value : null; }
        }

        public override void Reset()
        {
            m_payload = null;
        }
    }
}

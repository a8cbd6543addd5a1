/*
 * Effects wrapper that hands its payload to each skill effect before applying it. Unlike the base
 * wrapper, it does not prepare effects against the entity, and effects that are not skill effects
 * are prepared not at all.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
        public class SkillEffectsWrapper : EffectsWrapper
        {
            protected override void PrepareEffect(IEffect _effect)
            {
                if (_effect is ISkillEffect)
                {
                    ((ISkillEffect)_effect).Payload = this.m_Payload;
                }
            }

            public ISkillPayload Payload
            {
                set
                {
                    this.m_Payload = value;
                }
            }

            private ISkillPayload m_Payload;
        }
}

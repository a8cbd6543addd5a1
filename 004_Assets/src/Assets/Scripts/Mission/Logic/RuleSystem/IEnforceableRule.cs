/*
 * Rule that can be enforced on a rules carrier with a skill payload.
 */
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public interface IEnforceableRule : IRule
    {
        void Enforce(IRulesCarrier _entity, ISkillPayload _payload);
    }
}

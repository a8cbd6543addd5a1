/*
 * Skill trigger that combines payload, target and activity condition with a delayed-check flag.
 */
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public interface ISkillTrigger : ITrigger, ISkillPayloadCarrier, IActivityConditionTrigger, ITargetTrigger
    {
        bool DelayedCheck { get; }
    }
}

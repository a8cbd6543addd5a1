using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    /// <summary>
    /// Skill trigger that holds as long as the carrier is in one of the trigger's categories.
    /// </summary>
    public abstract class CategorySkillTriggerBase<T, TPayload> : SkillTriggerBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
    }
}

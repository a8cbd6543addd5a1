/*
 * Trigger with a settable activity condition flag; ISkillTrigger extends it.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public interface IActivityConditionTrigger : ITrigger
    {
        bool ActivityCondition { get; set; }
    }
}

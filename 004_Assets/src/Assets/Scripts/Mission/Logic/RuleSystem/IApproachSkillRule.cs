/*
 * Skill rule carrying approach limits: start distance, minimum and maximum distance, and minimum
 * height.
 */
using SharedBaseLib;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public interface IApproachSkillRule : ISkillRule
    {
        float ApproachMaxDistance { get; }
        float ApproachMinDistance { get; }
        float ApproachMinHeight { get; }
        float ApproachStartDistance { get; }
    }
}

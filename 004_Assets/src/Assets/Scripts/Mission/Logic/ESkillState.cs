/*
 * Skill states numbered in declared order, from Idle (0) to Removed (5).
 */
namespace Assets.Scripts.Mission.Logic
{
    public enum ESkillState
    {
        Idle,
        Selected,
        Triggered,
        RuleApplied,
        Active,
        Removed,
    }
}

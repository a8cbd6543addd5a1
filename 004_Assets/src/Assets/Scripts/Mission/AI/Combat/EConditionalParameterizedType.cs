/*
 * Lists the combat conditionals that take parameters. Members number from 0 in declared order, so
 * new members belong at the end.
 */
namespace Assets.Scripts.Mission.AI.Combat
{
    public enum EConditionalParameterizedType
    {
        AllyCount,
        EnemyCount,
        ActiveCombatBehavior,
        TargetActiveCombatBehavior,
        HPPercent,
        HPPercentTarget,
        RandomChance,
        TargetFacingAngle,
        FleeRoll
    }
}

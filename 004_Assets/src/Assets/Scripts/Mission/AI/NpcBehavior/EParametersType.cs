/*
 * Kinds of NPC behavior parameter sets. Invalid is 0, so an unset field reads as Invalid. Distinct
 * from the combat enum of the same name.
 */
namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    public enum EParametersType
    {
        Invalid,
        AlertLevelParameters,
        DetectionRangeParameters,
        DistanceParameters,
        SkillParameters,
        StateMachineParameters,
        FleeReasonParameters,
        FloatParameters,
        BoolParameters,
        IdleParameters,
        MeleeParameters,
        TargetParameters
    }
}

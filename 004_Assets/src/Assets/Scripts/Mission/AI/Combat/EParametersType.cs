/*
 * Kinds of combat parameter sets. Invalid is 0, so a field that was never set reads as Invalid.
 */
namespace Assets.Scripts.Mission.AI.Combat
{
    public enum EParametersType
    {
        Invalid,
        CompareFloatParameters,
        FloatParameters,
        RandomFloatParameters,
        CompareIntParameters,
        IntParameters,
        StringParameters,
        BoolParameters,
        ActiveCombatBehaviorParameters
    }
}

/*
 * Sign of a trigger. Positive is zero, so it is the default value.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public enum ETriggerSign
    {
        Positive = 0,
        Negative
    }
}

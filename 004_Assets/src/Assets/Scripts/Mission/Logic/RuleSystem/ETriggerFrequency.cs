/*
 * How often a trigger applies, framewise or turnwise. Count gives the number of real values.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public enum ETriggerFrequency
    {
        Framewise = 0,
        Turnwise,

        Count
    }
}

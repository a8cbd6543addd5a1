/*
 * Ways of entering combat. Normal is 0, the default value.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public enum EnterCombatMode
    {
        Normal,
        Attack,
        Unaware,
        External,
        Skill,
        Auto
    }
}

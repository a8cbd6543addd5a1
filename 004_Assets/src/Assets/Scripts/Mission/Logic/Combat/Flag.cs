/*
 * Three-state boolean. default(Flag) is False (0), not Unset, so Unset must be assigned
 * explicitly.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public enum Flag
    {
        Unset = -1,
        False = 0,
        True = 1,
    }
}

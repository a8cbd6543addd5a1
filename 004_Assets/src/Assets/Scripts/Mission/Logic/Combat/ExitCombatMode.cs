/*
 * Reasons for leaving combat. Invalid is 0, so an unset reason reads as Invalid.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public enum ExitCombatMode
    {
        Invalid,
        EnemiesTooFar,
        PlayerFlee,
        SmokeBomb,
        Disguise,
        EndOfCombatImminent,
    }
}

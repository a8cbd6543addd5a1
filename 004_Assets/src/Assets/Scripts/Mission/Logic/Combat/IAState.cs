/*
 * Four states. None is 0, so an unset field reads as None.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public enum IAState
    {
        None, 
        Parry, 
        Combo, 
        Counter, 
    }
}

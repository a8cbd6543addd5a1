/*
 * Coarse animation states. Idle is 0, the default value.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public enum AnimState
    {
        Idle,
        Move,
        Turn,
        Attack,
        Reaction,
        Dead
    }
}

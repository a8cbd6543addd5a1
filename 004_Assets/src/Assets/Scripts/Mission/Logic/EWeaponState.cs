/*
 * Invalid is -1, so the default value is Sheathed, not Invalid.
 */
namespace Assets.Scripts.Mission.Logic
{
    public enum EWeaponState
    {
        Invalid = -1,
        Sheathed,
        Unsheathed,
        Detached
    }
}

/*
 * Count trails the categories, so it equals 6.
 */
namespace Assets.Scripts.Mission.Logic
{
    public enum EWeaponCategory
    {
        Melee,
        Ranged,
        Unarmed,
        Swords,
        Electrics,
        Canes,
        Count
    }
}

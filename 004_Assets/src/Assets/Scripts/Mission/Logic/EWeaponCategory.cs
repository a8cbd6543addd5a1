namespace Assets.Scripts.Mission.Logic
{
    public enum EWeaponCategory
    {
        Melee,
        Ranged,
        Count
    }
}

namespace AcierProtocol
{
    /// <summary>
    /// The slots of an assassin's equipment, as the mission reads them (<see cref="Assassin.Equipment"/>).
    /// </summary>
    public enum EquipmentSlotType
    {
        Weapon_Primary,
        Weapon_Melee,
        Weapon_Throwable,
        HeadGear_Head,
        Boots,
        Legs,
        Chest,
        Arms,
        Shoulder,
        Insignia
    }
}

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// The tags of the harmonic equipment pieces among a character's meshes (cape, hat, garment), by which the
    /// alternative mesh finds the pieces it glows or replaces.
    /// </summary>
    public static class AnimalFrontend
    {
        public const string EQUIPMENT_HARMONIC_CAPE = "EquipmentHarmonicCape";
        public const string EQUIPMENT_HARMONIC_HAT = "EquipmentHarmonicHat";
        public const string EQUIPMENT_HARMONIC_GARMENT = "EquipmentHarmonicGarment";
    }
}

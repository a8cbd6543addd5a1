/// <summary>The keys of the player's settings kept in the player prefs.</summary>
public static class StaticData
{
    /// <summary>
    /// These key strings address saved values; changing one loses what players already stored.
    /// </summary>
    public const string kInvertXPlayerPrefsString = "Controls.InvertX";
    public const string kInvertYPlayerPrefsString = "Controls.InvertY";
    public const string kIsLeftHandedPrefsString = "Controls.LeftHanded";
}

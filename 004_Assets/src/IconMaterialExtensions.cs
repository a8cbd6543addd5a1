/// <summary>
/// What kind of picture an IconMaterial is.
/// </summary>
public static class IconMaterialExtensions
{
    /// <summary>
    /// Whether the material is an interaction icon (the ones the player taps): they keep a least size on screen.
    /// </summary>
    public static bool IsIcon(this IconMaterial _icon)
    {
        int value = (int)_icon;
        // The check is on the number, not a list of names. InteractBuyMedicine (213) is true,
        // while CombatEnter (100) and AwarenessLow (300) are false.
        return value >= (int)IconMaterial.InteractHaystack && value < (int)IconMaterial.AwarenessLow;
    }
}

using Assets.Scripts.UI.Localization;

/// <summary>Short access to the localised texts.</summary>
public static class Loc
{
    /// <summary>The text of the id in the current language.</summary>
    public static string Get(StringId _id)
    {
        return _id.GetLocalizedString();
    }
}

namespace Assets.Scripts.UI.Localization
{
    /// <summary>
    /// The paths of the resources the localisation loads (under Resources).
    /// </summary>
    public static class PATH_NAMES
    {
        /// <summary>A language's texts: this path followed by the number of the language.</summary>
        public const string LOCALIZATION_FILE_PATH = "Localization/Language_";

        /// <summary>The translations definition: how the language texts are written.</summary>
        public const string TRANSLATIONS_DEF_FILE_PATH = "Localization/TranslationsDef";
    }
}

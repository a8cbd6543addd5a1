using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.Misc
{
    /// <summary>
    /// Helpers of the UI texts: number formats and the environment's string table.
    /// </summary>
    public static class Utilities
    {
        /// <summary> Numbers with group separators and no decimal. </summary>
        public const string NumberFormatNoDecimal = "N0";

        /// <summary> Numbers with group separators and one decimal. </summary>
        public const string NumberFormatFirstDecimal = "N1";

        /// <summary>
        /// The environment's texts by numeric id, in the current language.
        /// </summary>
        public static class EnvironmentStringTable
        {
            public static string Localize(int _id)
            {
                return LocalizationManager.Instance.GetLocalizedString(_id);
            }

            public static string GetString(int _id)
            {
                return Localize(_id);
            }
        }
    }
}

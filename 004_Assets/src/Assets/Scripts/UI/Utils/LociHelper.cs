using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// The translated texts of the tags NGUI's labels fill in.
    /// </summary>
    public static class LociHelper
    {
        /// <summary>
        /// The text of the tag in the current language: the string its name stands for.
        /// </summary>
        public static string GetLocalizedTextTag(UILabel.SpecialTags _tag)
        {
            return LocalizationManager.Instance.GetLocalizedString(new StringId(_tag.ToString()));
        }
    }
}

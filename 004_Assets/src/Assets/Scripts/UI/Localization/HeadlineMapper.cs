namespace Assets.Scripts.UI.Localization
{
    /// <summary>The headlines of messages, by localisation id.</summary>
    public static class HeadlineMapper
    {
        /// <summary>
        /// An id with no text gives "[id]", as GetLocalizedString does.
        /// </summary>
        public static string Get(int _heading)
        {
            return LocalizationManager.Instance.GetLocalizedString(_heading);
        }
    }
}

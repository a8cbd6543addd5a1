using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State;
namespace Assets.Scripts.UI.Network {
    /// <summary>
    /// Static helper class to show proper error messages to the user
    /// </summary>
    public static class UIErrorHelper 
    {
        /// <summary>
        /// Postfix for localization
        /// </summary>
        private static readonly StringId s_ErrorHeadingId = new StringId(StringId.SIT_POPUP, "H_FAIL");

        /// <summary>
        /// Fallback Text to show if the NetworkError Code translation was not defined
        /// </summary>
        private static readonly StringId s_FallbackId = null;
    }
}

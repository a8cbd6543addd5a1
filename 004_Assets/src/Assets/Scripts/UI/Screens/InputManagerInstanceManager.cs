namespace Assets.Scripts.UI.Screens
{
    /// <summary>Whether the menus' touch input is suppressed (while a request of the player is under way).</summary>
    public static class InputManagerInstanceManager
    {
        /// <summary>
        /// Static, so one flag covers every menu. It is false until set, and whoever sets it must
        /// clear it again.
        /// </summary>
        public static bool SuppressInput { get; set; }
    }
}

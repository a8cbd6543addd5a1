namespace Assets.Scripts.UI
{
    /// <summary>
    /// The names of the user interface's assets in their bundles.
    /// </summary>
    public static class AssetPaths
    {
        /// <summary>The profile screen's backgrounds: this, the width they are made for, then their kind.</summary>
        public const string ProfileScreen = "ProfileScreen_";

        /// <summary>The background behind a custom portrait.</summary>
        public const string ProfileScreenBackgroundCustom = "_BackgroundCustom";
    }
}

namespace Assets.Scripts.UI
{
    /// <summary>
    /// The bundles of the user interface's assets.
    /// </summary>
    public static class BundlePaths
    {
        /// <summary>The profile screen's pictures.</summary>
        public const string ProfileScreen = "UI/ProfileScreen";
    }
}

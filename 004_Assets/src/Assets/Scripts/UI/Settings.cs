namespace Assets.Scripts.UI
{
    /// <summary>
    /// Settings of the UI: the addresses the screens open.
    /// </summary>
    public static class Settings
    {
        /// <summary> The terms of use the download screen links to. </summary>
        public const string TOS_URL = "https://legal.ubi.com/termsofuse/";
    }
}

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// The keys of the visual effects played on the characters (the names of their resources).
    /// </summary>
    public static class VisualEffectUtil
    {
        /// <summary>
        /// The player's identity is disrupted (the player takes on a disguise).
        /// </summary>
        public const string VFX_KEY_IDENTITY_DISTRUPTION = "VFX/IdentityDisruption";
    }
}

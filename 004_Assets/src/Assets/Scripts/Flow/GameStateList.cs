namespace Assets.Scripts.Flow
{
    /// <summary>
    /// Flags of the game's build and flow.
    /// </summary>
    public static class GameStateList
    {
        /// <summary>
        /// Whether this is a demo build (icons then scale with their distance).
        /// </summary>
        public static bool IS_DEMO = false;
    }
}

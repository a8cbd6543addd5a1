namespace SharedDataLib
{
    /// <summary>
    /// Settings shared by the mission data and the game.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// The index of no mission phase: every objective of the mission is completed.
        /// </summary>
        public const long DefaultMissionIndex = -1;
    }
}

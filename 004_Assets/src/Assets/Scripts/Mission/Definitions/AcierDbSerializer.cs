namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The settings the game database's data streams are written with.
    /// </summary>
    public static class AcierDbSerializer
    {
        /// <summary>The buffer size of the streams written for the database.</summary>
        public const int StreamBufferSize = 4096;
    }
}

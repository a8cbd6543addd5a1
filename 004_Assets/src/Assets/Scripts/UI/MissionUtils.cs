namespace Assets.Scripts.UI
{
    /// <summary>
    /// What the mission screens share.
    /// </summary>
    public static class MissionUtils
    {
        /// <summary>The number of difficulty levels a mission is rated with (its difficulty indicators).</summary>
        public const int MaxDifficulties = 5;
    }
}

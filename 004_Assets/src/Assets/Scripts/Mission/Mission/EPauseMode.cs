namespace Assets.Scripts.Mission.Mission
{
    /// <summary>
    /// Why the mission is paused.
    /// </summary>
    public enum EPauseMode
    {
        /// <summary>
        /// The only pause mode defined.
        /// </summary>
        Pause,
    }
}

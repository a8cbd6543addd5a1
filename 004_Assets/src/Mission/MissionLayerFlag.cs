namespace Mission
{
    /// <summary>
    /// The mission layers an objective point is shown on; None: on every layer.
    /// </summary>
    [System.Flags]
    public enum MissionLayerFlag
    {
        /// <summary>
        /// Zero means no flag is set. Any other layer needs its own bit so that layers can be
        /// combined.
        /// </summary>
        None = 0,
    }
}

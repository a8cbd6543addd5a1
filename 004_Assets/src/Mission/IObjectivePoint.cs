namespace Mission
{
    /// <summary>
    /// A point of an objective, as the minimap and the icons show it.
    /// </summary>
    public interface IObjectivePoint
    {
        /// <summary>
        /// None puts the point on every layer, not on none.
        /// </summary>
        MissionLayerFlag MissionLayer { get; }
    }
}

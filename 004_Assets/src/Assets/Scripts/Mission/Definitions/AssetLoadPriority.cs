namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// How soon the content manager handles a load or an unload of content.
    /// </summary>
    public enum AssetLoadPriority
    {
        Low,
        Normal,
        High
    }
}

/// <summary>
/// The scale of the level's geometry relative to the logic's units.
/// </summary>
public static class LevelScale
{
    /// <summary> Level units per logic unit: the levels are built at the logic's scale. </summary>
    public const float LEVEL_SCALE = 1.0f;
}

/// <summary>
/// Builds layer masks out of physics layers.
/// </summary>
public static class LayerConfig
{
    /// <summary>
    /// The mask that hits exactly the given layers.
    /// </summary>
    public static int CreateLayerMask(params PhysicsLayer[] _layers)
    {
        // With no layers the mask is 0 and hits nothing. A repeated layer sets the same bit again
        // and changes nothing.
        int mask = 0;
        foreach (PhysicsLayer layer in _layers)
        {
            // For example, layers 0 and 8 give 1 | 256 = 257. Layer numbers must be 0 to 31,
            // because C# takes the shift count mod 32, so 32 would set bit 0.
            mask |= 1 << (int)layer;
        }
        return mask;
    }
}

/// <summary>The widget depths of the screens' layers, back to front.</summary>
public static class MeshDepth
{
    /// <summary>The foreground layer, over the full-screen movie.</summary>
    public const int FORE_LAYER_FMV = 100;
}

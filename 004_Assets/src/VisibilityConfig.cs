/// <summary>
/// How the camera treats the visibility of dynamic objects.
/// </summary>
public static class VisibilityConfig
{
    /// <summary>
    /// Holds only the enum, which callers name as VisibilityConfig.Value.EVisible.
    /// </summary>
    public static class Value
    {
        public enum EVisible
        {
            /// <summary> Always drawn. </summary>
            Visible,
            /// <summary> Drawn while inside the camera frustum. </summary>
            Culled,
            /// <summary> Drawn as selected; the camera leaves it alone. </summary>
            Selected,
            /// <summary> Never drawn. </summary>
            Invisible
        }
    }
}

namespace Assets.Scripts.UI.Layout
{
    /// <summary>The screen's dimensions as the layouts of the lists read them.</summary>
    public static class ScreenDimentionsUtils
    {
        /// <summary>A width and a height on the screen.</summary>
        public struct Dimensions
        {
        }
    }
}

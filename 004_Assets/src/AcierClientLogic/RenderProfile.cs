namespace AcierClientLogic
{
    /// <summary>
    /// The Unity quality level of each render profile.
    /// </summary>
    public class RenderProfile
    {
        public int Low { get { return 0; } }

        public int Mid { get { return 1; } }

        public int High { get { return 2; } }
    }
}

namespace AcierClientLogic
{
    /// <summary>
    /// The device profiles: which render profile (Unity quality level) each quality uses.
    /// </summary>
    public class DevicesProfile
    {
        public enum RenderProfile
        {
            Low,
            Mid,
            High
        }
    }
}

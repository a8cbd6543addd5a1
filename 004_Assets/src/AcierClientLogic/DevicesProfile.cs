namespace AcierClientLogic
{
    /// <summary>
    /// The device profiles: the render profile that each quality uses.
    /// </summary>
    public class DevicesProfile
    {
        private readonly RenderProfile m_renderProfile = new RenderProfile();

        public RenderProfile RenderProfile { get { return m_renderProfile; } }
    }
}

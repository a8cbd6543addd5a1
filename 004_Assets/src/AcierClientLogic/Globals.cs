using SolraDor.Utils;

namespace AcierClientLogic
{
    /// <summary>
    /// The client's global settings.
    /// </summary>
    public class Globals : Singleton<Globals>
    {
        private readonly DevicesProfile m_devicesProfile = new DevicesProfile();

        /// <summary>
        /// The profiles that map device qualities to render settings.
        /// </summary>
        public DevicesProfile DevicesProfile { get { return m_devicesProfile; } }
    }
}

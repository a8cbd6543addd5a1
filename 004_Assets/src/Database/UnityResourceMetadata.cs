using AcierProtocol;

namespace Database {
    /// <summary>
    /// What a unity resource is made for: the era (age) of the humanoids it fits.
    /// </summary>
    public class UnityResourceMetadata {
        /// <summary>
        /// Every resource counts as Common until an era is set.
        /// </summary>
        EEra m_age = EEra.Common;

        public EEra Age {
            get { return m_age; }
            set { m_age = value; }
        }
    }
}

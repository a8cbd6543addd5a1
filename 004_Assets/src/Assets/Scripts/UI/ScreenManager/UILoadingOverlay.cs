/*
 * Loading overlay screen with a heading label and a subheading label, filled from a
 * LoadingOverlayConfiguration. Configure leaves both labels untouched when the configuration is
 * null, and writes an empty string for a null heading or subheading.
 */
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    public class LoadingOverlayConfiguration
    {
        static private LoadingOverlayConfiguration m_default;

        public string Heading;
        public string SubHeading;
    }

    public class UILoadingOverlay : UIScreen
    {
        [SerializeField]
        private UIExtendedLabel m_heading;

        [SerializeField]
        private UIExtendedLabel m_subHeading;

        protected override void Awake()
        {
            base.Awake();
        }

        public void Configure(LoadingOverlayConfiguration _config)
        {
            if (_config == null)
            {
                return;
            }
            // A label not assigned in the inspector is skipped instead of throwing.
            if (m_heading != null)
            {
                m_heading.text = _config.Heading ?? string.Empty;
            }
            if (m_subHeading != null)
            {
                m_subHeading.text = _config.SubHeading ?? string.Empty;
            }
        }
    }
}

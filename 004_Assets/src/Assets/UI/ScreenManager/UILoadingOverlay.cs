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
        }

        public void Configure(LoadingOverlayConfiguration _config)
        {
        }
    }
}

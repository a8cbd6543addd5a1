using Assets.Scripts.UI.Screens.Popup;

namespace Assets.Scripts.UI.Ingame.Helpers
{
    public class UIRevivePlayerPopupHelper
    {
        private PopUpConfiguration m_popupConfiguration;

        public bool IsVisible { get; private set; }

        public bool IsRevivePopupDisable { get; private set; }

        public void Update()
        {
        }

        public void ShowRevivePopup()
        {
        }

        public void Reset()
        {
        }

        private void CreatePopupCfiguration()
        {
        }

        private void OnRevivePlayerPopupClosed(object _userdata)
        {
        }
    }
}

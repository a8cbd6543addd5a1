using Assets.Scripts.Mission;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Screens.Popup.ErrorPopup;

namespace Assets.Scripts.UI.Ingame.Helpers
{
    public class UIRevivePlayerPopupHelper
    {
        private PopUpConfiguration m_popupConfiguration;

        public bool IsVisible { get; private set; }

        public bool IsRevivePopupDisable { get; private set; }

        /// <summary>
        /// Offers the revive once the player has died in the mission (once: declined, the mission ends).
        /// </summary>
        public void Update()
        {
            // Polled. It does nothing while the popup is open, after a decline, or before the
            // logic interface exists.
            if (IsVisible || IsRevivePopupDisable || UiMain.Instance.LogicInterface == null)
            {
                return;
            }
            if (UiMain.Instance.LogicInterface.CanRevice)
            {
                ShowRevivePopup();
            }
        }

        /// <summary>
        /// Shows the revive popup; the mission waits for the player's answer before it ends.
        /// </summary>
        public void ShowRevivePopup()
        {
            if (IsVisible || IsRevivePopupDisable)
            {
                return;
            }
            // Built once and reused until Reset drops it.
            if (m_popupConfiguration == null)
            {
                CreatePopupCfiguration();
            }
            IsVisible = true;
            // Set before showing, so the mission holds until OnRevivePlayerPopupClosed clears it.
            MissionManager.Instance.WaitForRevive = true;
            UIScreenManager.Instance.ShowPopUpScreen(m_popupConfiguration);
        }

        /// <summary>
        /// For a new mission: allows the popup again and rebuilds its configuration on next use.
        /// </summary>
        public void Reset()
        {
            IsVisible = false;
            IsRevivePopupDisable = false;
            m_popupConfiguration = null;
        }

        private void CreatePopupCfiguration()
        {
            m_popupConfiguration = new PopUpConfiguration
            {
                Heading = "REVIVE",
                Data = new ErrorContent.ErrorData { Description = "You have been defeated. Revive?" },
                Buttons = new[]
                {
                    new PopUpButtonConfiguration { Label = "REVIVE", Data = true, OnButtonPressed = OnRevivePlayerPopupClosed, CloseOnPress = true },
                    new PopUpButtonConfiguration { Label = "GIVE UP", Data = false, OnButtonPressed = OnRevivePlayerPopupClosed, CloseOnPress = true },
                },
            };
        }

        /// <summary>
        /// The player answered: revived, he comes back to life and the failed objectives get another try; else the
        /// mission ends as failed.
        /// </summary>
        private void OnRevivePlayerPopupClosed(object _userdata)
        {
            IsVisible = false;
            // Only a boxed true means revive. If Revive() returns false, the popup is disabled
            // just as on giving up.
            bool revive = _userdata is bool && (bool)_userdata;
            if (revive && UiMain.Instance.LogicInterface.Revive())
            {
                MissionManager.Instance.Revive();
            }
            else
            {
                IsRevivePopupDisable = true;
            }
            // Cleared on both paths, so the mission never stays waiting after an answer.
            MissionManager.Instance.WaitForRevive = false;
        }
    }
}

using Assets.Scripts.UI.ScreenManager;

namespace Assets.Scripts.UI.Screens.Popup
{
    /// <summary>Opens and closes the popups by kind, through the screen manager's popup stack.</summary>
    public static class PopupManager
    {
        /// <summary>Closes the popup shown now, if any (the popup of the kind is the one on top).</summary>
        public static void ClosePopup(EPopup _popup)
        {
            if (UIScreenManager.Instance.CurrentPopup != null)
                UIScreenManager.Instance.HideCurrentPopupScreen();
        }
    }
}

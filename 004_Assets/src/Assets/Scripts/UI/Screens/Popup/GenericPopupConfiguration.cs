using Assets.Scripts.UI.ScreenManager;

namespace Assets.Scripts.UI.Screens.Popup
{
    /// <summary>
    /// A popup with one button and a close button: the button raises ButtonPressed, the close button
    /// raises CloseButtonPressed.
    /// </summary>
    public class GenericPopupConfiguration : PopUpConfiguration
    {
        public GenericPopupConfiguration(string _buttonLabel, string _closeButtonLabel)
        {
            Buttons = new[]
            {
                new PopUpButtonConfiguration { Label = _buttonLabel, OnButtonPressed = RaiseButtonPressed, CloseOnPress = true },
            };
            ShowCloseButton = true;
            OnCloseButtonClicked = () => RaiseCloseButtonPressed(_closeButtonLabel);
        }
    }
}

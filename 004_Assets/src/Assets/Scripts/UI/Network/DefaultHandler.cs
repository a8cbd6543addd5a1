using Assets.Scripts.Network.Error;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.ScreenManager;

namespace Assets.Scripts.UI.Network {
    /// <summary>
    /// Shows the error and nothing more; the request is never sent again from here.
    /// </summary>
    public class DefaultHandler : IUIErrorHandler {

        /// <summary>Shows the error to the player in the error popup, with its OK button.</summary>
        public void Handle(AcierErrorException _error, UINetworkAdaptor.DataStoreRequest _request) {
            // The only button closes the popup and has no press callback, so _request goes unused.
            UIScreenManager.Instance.ShowPopUpScreen(new Screens.Popup.PopUpConfiguration {
                Heading = "ERROR",
                Data = new Screens.Popup.ErrorPopup.ErrorContent.ErrorData { Description = _error.Message },
                Buttons = new[] { new PopUpButtonConfiguration { Label = "OK", CloseOnPress = true } },
            });
		}
	}

}

using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.Network.Error;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Screens.Popup.ErrorPopup;

namespace Assets.Scripts.UI.Network {
	/// <summary>
	/// The RetryHanler will always prompt the user with a Retry/Cancel/OK.
	/// - Cancel we go to no sign screen,
	/// - OK we go to mission select alert.
	/// - Retry and we try to reconnect to the server or show the modal error message.
	/// </summary>
	public class RetryHandler : IUIErrorHandler {
		/// <summary>
		/// Handles the specified _error.
		/// </summary>
		/// <param name="_error">The _error.</param>
		/// <param name="_request">The _request.</param>
		public void Handle(AcierErrorException _error, UINetworkAdaptor.DataStoreRequest _request) {
			// The RETRY button holds the request as its Data; OnRetryClicked casts its argument
			// back to that request type.
			PopUpConfiguration configuration = new PopUpConfiguration {
				Heading = "ERROR",
				Data = new ErrorContent.ErrorData { Description = _error.Message },
				Buttons = new[] {
					new PopUpButtonConfiguration { Label = "RETRY", Data = _request, OnButtonPressed = OnRetryClicked, CloseOnPress = true },
					new PopUpButtonConfiguration { Label = "OK", OnButtonPressed = OnOkClicked, CloseOnPress = true },
				},
			};
			// Both buttons close the popup before their callbacks decide what follows.
			UIScreenManager.Instance.ShowPopUpScreen(configuration);
		}

		/// <summary>
		/// Called when we've pressed ok in the retry/cancel/ok modal
		/// We push the mission select screen popup over the generic overlay.
		/// </summary>
		/// <param name="a">The argument.</param>
		private void OnOkClicked(object a) {
		}

		/// <summary>
		/// Called when we've pressed Retry in the retry/cancel/ok modal
		/// We Reconnect with the server and retry.
		/// </summary>
		/// <param name="_request">The _request.</param>
		private void OnRetryClicked(object _request) {
			// Any argument that is not a DataStoreRequest, null included, is ignored and nothing
			// is resent.
			UINetworkAdaptor.DataStoreRequest request = _request as UINetworkAdaptor.DataStoreRequest;
			// A request built by NetworkRequest ignores this argument and resends with its first
			// callback and handler.
			if (request != null)
				request(null);
		}
	}
}

using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.Network.Error;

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
		}
	}
}

using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.Network.Error;

namespace Assets.Scripts.UI.Network {
	/// <summary>
	/// The force retry handler reconnects with the server and retries the request without prompting the user,
	/// If there's an error it automatically lannches a reset modal for retrying the reconect.
	/// </summary>
	public class ForceRetryHandler : IUIErrorHandler {
		/// <summary>
		/// Handles the specified _error.
		/// </summary>
		/// <param name="_error">The _error.</param>
		/// <param name="_request">The _request.</param>
		public void Handle(
        AcierErrorException _error,
        UINetworkAdaptor.DataStoreRequest _request)
        {
        }
    }
}

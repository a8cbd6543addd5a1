using Assets.Scripts.Network.Error;

namespace Assets.Scripts.UI.Network {
    /// <summary>
    /// Handles, for the user, the error of a data store request (retry, reconnect, message).
    /// </summary>
    public interface IUIErrorHandler {
        void Handle(AcierErrorException _error, UINetworkAdaptor.DataStoreRequest _request);
    }
}

using Assets.Scripts.Network.Error;
using Assets.Scripts.UI.State;

namespace Assets.Scripts.UI.Network {
    public class DefaultHandler : IUIErrorHandler {

        public void Handle(AcierErrorException _error, UINetworkAdaptor.DataStoreRequest _request) {
		}
	}

}

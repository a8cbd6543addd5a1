using System;

namespace Assets.Scripts.UI.Network {
    public static class UINetworkAdaptor {
        private static IUIErrorHandler m_default;
        private static IUIErrorHandler m_retry;
        private static IUIErrorHandler m_forceRetry;

        public delegate void DataStoreRequest(AsyncCallback _ar);

        public static void BlockedNetworkRequest(DataStoreRequest _request, IUIErrorHandler _errorHandler = null, AsyncCallback _callback = null) {
        }

        public static void NetworkRequest(DataStoreRequest _request, IUIErrorHandler _errorHandler = null, AsyncCallback _callback = null) {
        }
    }
}

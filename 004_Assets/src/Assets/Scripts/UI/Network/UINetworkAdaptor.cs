using System;

namespace Assets.Scripts.UI.Network {
    public class UINetworkAdaptor {
        /// <summary>
        /// The adaptor through which the mission's UI sends its requests.
        /// </summary>
        public static readonly UINetworkAdaptor Instance = new UINetworkAdaptor();


        private static IUIErrorHandler m_default;
        private static IUIErrorHandler m_retry;
        private static IUIErrorHandler m_forceRetry;

        public delegate void DataStoreRequest(AsyncCallback _ar);

        /// <summary>
        /// A request of the mission's UI: it is given its callback and itself, to be sent again after a relogin.
        /// </summary>
        public delegate void DataStoreRequestFunction(AsyncCallback _ar, DataStoreRequestFunction _request);

        /// <summary>
        /// Logs in again, then runs the callback.
        /// </summary>
        public delegate void ReloginHandler(AsyncCallback _onRelogged);

        public static void BlockedNetworkRequest(DataStoreRequest _request, IUIErrorHandler _errorHandler = null, AsyncCallback _callback = null) {
        }

        public static void NetworkRequest(DataStoreRequest _request, IUIErrorHandler _errorHandler = null, AsyncCallback _callback = null) {
        }
    
        /// <summary>
        /// Sends the request: its result goes to the success callback through the scheduler, or its error to the error
        /// callback, then to the after-error one. The relogin callback is first given the handler that sends the
        /// request again once logged in.
        /// </summary>
        public void NetworkRequestFunction(DataStoreRequestFunction _request, AsyncCallback _success, Action<Exception> _error, Action<IAsyncResult> _afterError, Action<ReloginHandler> _relogin, LORNEREX.Mobile.Net.IAsyncCallbackScheduler _scheduler) {
            AsyncCallback answered = _ar => {
                Exception error = ErrorOf(_ar);
                if (error == null) {
                    _scheduler.Schedule(_success, _ar);
                    return;
                }
                _error(error);
                _afterError(_ar);
            };
            _relogin(_onRelogged => _request(_ar => { answered(_ar); _onRelogged(_ar); }, _request));
            _request(answered, _request);
        }

        /// <summary>
        /// The error of the request a result answers (an IAsyncDataResult of any type), or null.
        /// </summary>
        public static Exception ErrorOf(IAsyncResult _ar) {
            System.Reflection.MethodInfo endGetResult = _ar.GetType().GetMethod("EndGetResult", Type.EmptyTypes);
            return endGetResult != null ? endGetResult.Invoke(_ar, null) as Exception : null;
        }
    }
}

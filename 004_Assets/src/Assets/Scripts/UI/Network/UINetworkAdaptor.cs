using System;
using Assets.Scripts.Network.Error;

namespace Assets.Scripts.UI.Network {
    /// <summary>
    /// The static methods stand alone; RequestWithFeedback and NetworkRequestFunction go through
    /// Instance.
    /// </summary>
    public class UINetworkAdaptor {
        /// <summary>
        /// The adaptor through which the mission's UI sends its requests.
        /// </summary>
        public static readonly UINetworkAdaptor Instance = new UINetworkAdaptor();


        /// <summary>
        /// Built on the first request that names no handler, then shared by every later one.
        /// </summary>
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

        /// <summary>Sends the request as NetworkRequest does, with the wait shown over the screens until it is answered.</summary>
        public static void BlockedNetworkRequest(DataStoreRequest _request, IUIErrorHandler _errorHandler = null, AsyncCallback _callback = null) {
            // The wait is hidden before the answer reaches NetworkRequest, so an error popup never
            // sits under the wait. A retry sends this wrapped request again and shows the wait
            // again.
            NetworkRequest(_answer => {
                ScreenManager.UIScreenManager.Instance.GetUIUtilityScreen.ShowWait();
                _request(_ar => {
                    ScreenManager.UIScreenManager.Instance.GetUIUtilityScreen.HideWait();
                    _answer(_ar);
                });
            }, _errorHandler, _callback);
        }

        /// <summary>
        /// Sends the request; its answer goes to the callback, its error to the error handler (the default one when none
        /// is given) together with the request bound to the callback, to be sent again.
        /// </summary>
        public static void NetworkRequest(DataStoreRequest _request, IUIErrorHandler _errorHandler = null, AsyncCallback _callback = null) {
            // An explicit handler wins; otherwise the shared DefaultHandler is used.
            IUIErrorHandler handler = _errorHandler ?? (m_default ?? (m_default = new DefaultHandler()));
            _request(_ar => {
                Exception error = ErrorOfResult(_ar);
                if (error == null) {
                    // A null callback is allowed; a successful answer then just ends here.
                    if (_callback != null)
                        _callback(_ar);
                    return;
                }
                // Errors of other types are wrapped with the unknown code and category, so
                // handlers always receive an AcierErrorException.
                AcierErrorException acierError = error as AcierErrorException
                    ?? new AcierErrorException(new Scripts.Network.Error.Error(AcierProtocol.ErrorCode.UnknownCode, AcierProtocol.ErrorCategory.UnknownCategory));
                // The retry ignores its argument and reruns the whole call with the same handler
                // and callback, so every failed retry reaches the handler again, with no limit.
                handler.Handle(acierError, _ignored => NetworkRequest(_request, _errorHandler, _callback));
            });
        }

        /// <summary>
        /// Runs the callback once the connection the arguments name has made the event: the game server is reached by
        /// HTTP requests, with no connection to wait for, so at once.
        /// </summary>
        public void RequestWithFeedback<T>(TorbevoConnectedEvent.EConnectedEvents _event, Action<T> _callback, T _args, bool _feedback) {
            // Runs synchronously, before this method returns.
            _callback(_args);
        }

        /// <summary>The server's error that the answer of a request for a T carries, or null.</summary>
        public static AcierErrorException ResolveResponse<T>(IAsyncResult _response, DataStoreRequest _request) {
            // An answer that is not an IAsyncDataResult of exactly this T yields null, the same as
            // no error.
            Scripts.Network.IAsyncDataResult<T> result = _response as Scripts.Network.IAsyncDataResult<T>;
            return result == null ? null : result.EndGetResult() as AcierErrorException;
        }

        // note: the error an answer carries (an IAsyncDataResult of any response type), or null
        public static Exception ErrorOfResult(IAsyncResult _ar) {
            // A null result counts as success.
            if (_ar == null)
                return null;
            // Reflection reaches EndGetResult without knowing the result's T. A type without that
            // public parameterless method, or one whose result is not an Exception, counts as
            // success. An exception thrown inside EndGetResult surfaces as a
            // TargetInvocationException.
            System.Reflection.MethodInfo endGetResult = _ar.GetType().GetMethod("EndGetResult", Type.EmptyTypes);
            return endGetResult != null ? endGetResult.Invoke(_ar, null) as Exception : null;
        }
    
        /// <summary>
        /// Sends the request: its result goes to the success callback through the scheduler, or its error to the error
        /// callback, then to the after-error one. The relogin callback is first given the handler that sends the
        /// request again once logged in.
        /// </summary>
        public void NetworkRequestFunction(DataStoreRequestFunction _request, AsyncCallback _success, Action<Exception> _error, Action<IAsyncResult> _afterError, Action<ReloginHandler> _relogin, LORNEREX.Mobile.Net.IAsyncCallbackScheduler _scheduler) {
            AsyncCallback answered = _ar => {
                Exception error = ErrorOfResult(_ar);
                if (error == null) {
                    // Success goes through the scheduler, but both error callbacks run directly in
                    // the answer's callback.
                    _scheduler.Schedule(_success, _ar);
                    return;
                }
                // _error always runs before _afterError.
                _error(error);
                _afterError(_ar);
            };
            // The relogin handler is handed over before the first send. Its resend runs the usual
            // answer handling first, then _onRelogged.
            _relogin(_onRelogged => _request(_ar => { answered(_ar); _onRelogged(_ar); }, _request));
            // The request receives itself so it can pass itself on when it is resent.
            _request(answered, _request);
        }
    }
}

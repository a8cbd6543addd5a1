using System;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>
    /// The state of an item request of the inventory screen, as its callbacks read it: waiting while the server has not
    /// answered, then completed with the server's error code (NoError when it succeeded).
    /// </summary>
    public class AsyncResult : AsyncRequest
    {
        public AsyncResult(EState _state, ErrorCode _error)
        {
            State = _state;
            Error = _error;
        }

        /// <summary>The completed request of a ProfileManager call's result.</summary>
        public static AsyncResult Completed<T>(IAsyncResult _result)
        {
            // Keeps only the error code; no Facebook status is carried over.
            return new AsyncResult(EState.Completed, FromResult<T>(_result).Error);
        }

        /// <summary>Hands the request's state to the handler.</summary>
        public void TreatAsyncRequestResult(Action<AsyncRequest> _handler)
        {
            // Called at once, whatever the state.
            _handler(this);
        }
    }
}

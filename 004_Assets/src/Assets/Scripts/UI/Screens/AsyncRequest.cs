using System;
using System.Threading;
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.Network.Error;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>
    /// The outcome of a request of the account screens, as their callbacks read it from the IAsyncResult's AsyncState:
    /// its state, its error code (NoError when it succeeded) and, for a Facebook login, the account's Facebook status.
    /// </summary>
    public class AsyncRequest : IAsyncResult
    {
        public enum EState
        {
            Pending,
            Waiting,
            Completed,
        }

        public EState State { get; protected set; }

        public ErrorCode Error { get; protected set; }

        public EFBStatus FacebookStatus { get; private set; }

        public object AsyncState
        {
            // The request is its own state, so callbacks cast AsyncState back to AsyncRequest.
            get { return this; }
        }

        public WaitHandle AsyncWaitHandle
        {
            // A new event on each call, already set when the request has completed; it is never
            // signalled later.
            get { return new ManualResetEvent(IsCompleted); }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted
        {
            get { return State == EState.Completed; }
        }

        /// <summary>The completed request of a ProfileManager call's result: the server's error code if it failed.</summary>
        public static AsyncRequest FromResult<T>(IAsyncResult _result, Func<T, EFBStatus> _facebookStatus = null)
        {
            // Starts as a success, and only an error from the result replaces it.
            AsyncRequest request = new AsyncRequest { State = EState.Completed, Error = ErrorCode.NoError };
            IAsyncDataResult<T> dataResult = _result as IAsyncDataResult<T>;
            // A result of another type counts as no error and no data.
            Exception error = dataResult != null ? dataResult.EndGetResult() : null;
            if (error != null)
            {
                AcierErrorException acierError = error as AcierErrorException;
                // An error that is not the server's, or that lacks a code, becomes UnknownCode.
                request.Error = acierError != null && acierError.Error != null ? acierError.Error.ErrorCode : ErrorCode.UnknownCode;
            }
            else if (dataResult != null && _facebookStatus != null)
            {
                // Read only on success when a reader was passed; otherwise the status keeps the
                // enum's default.
                request.FacebookStatus = _facebookStatus(dataResult.Result());
            }
            return request;
        }
    }
}

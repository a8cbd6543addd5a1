/*
 * Describes an error by protocol code and category, and derives from the code whether the user
 * should be told, whether it may be a connection problem and what retry action applies. Static
 * helpers keep a lock-guarded stack of error states and a nesting counter that switches off fatal
 * logging.
 */
using System;
using System.Collections.Generic;
using AcierProtocol;
using LORNEREX.Mobile.Net;

namespace Assets.Scripts.Network.Error
{
    public class Error
    {
        /// <summary>
        /// None, Reconnect and GetAll are fixed at 0 to 2, and the later names continue at 3 to 6;
        /// HandleErrorCode only ever picks one of the first three.
        /// </summary>
        public enum DataStoreRetryResult
        {
            None = 0,
            Reconnect = 1,
            GetAll = 2,
            CONTINUE,
            NONFATAL,
            FATAL,
            GIVEUP
        }

        /// <summary>
        /// Where an error state was raised.
        /// </summary>
        public enum ErrorSource
        {
            None,
            MethodCall
        }

        private static readonly Stack<ErrorState> s_errorStates = new Stack<ErrorState>();
        private static int s_cancelLoggingFatal;

        /// <summary>
        /// Built from the unknown code, so it does not ask to notify the user and carries retry
        /// result None.
        /// </summary>
        public static Error DEFAULT = new Error(AcierProtocol.ErrorCode.UnknownCode, AcierProtocol.ErrorCategory.UnknownCategory);

        public AcierProtocol.ErrorCode ErrorCode { get; private set; }
        public AcierProtocol.ErrorCategory ErrorCategory { get; private set; }
        public bool ShouldNotfiyUser { get; private set; }
        public int UserMessage { get; private set; }
        public Error.DataStoreRetryResult DataStoreResult { get; private set; }
        public bool PotentialConnectionIssue { get; private set; }

        public Error(ErrorState _errorState, int _userMessage = -1)
        {
           
        }

        /// <summary>
        /// AcierDataStore Error. 
        /// </summary>
        public Error(ErrorCode _errorCode, ErrorCategory _errorCategory, int _userMessage = -1)
        {
            ErrorCode = _errorCode;
            ErrorCategory = _errorCategory;
            UserMessage = _userMessage;
            HandleErrorCode(_errorCode);
        }

        private void HandleErrorCode( ErrorCode _errorCode )
        {
            // Example: NoInternetAccess gives notify true, a possible connection issue and retry
            // None; any code whose name starts with "WES" is also treated as a possible connection
            // issue.
            ShouldNotfiyUser = ErrorCode.UnknownCode != _errorCode;
            PotentialConnectionIssue = _errorCode.ToString().StartsWith("WES") || ErrorCode.NoNetworkConnection == _errorCode
                || ErrorCode.NoInternetAccess == _errorCode || ErrorCode.DiscoveryServiceUnreachable == _errorCode;
            // Session and authentication failures map to Reconnect, a failed data lock or a broken
            // player profile to GetAll, and every other code to None.
            switch (_errorCode)
            {
                case ErrorCode.SESSION_INVALID:
                case ErrorCode.SESSION_INVALID_REQUEST_TOKEN:
                case ErrorCode.SesssionTimeout:
                case ErrorCode.SesssionNotOpen:
                case ErrorCode.AUTHENTICATION_FAILED:
                    DataStoreResult = DataStoreRetryResult.Reconnect;
                    break;
                case ErrorCode.DATA_LOCK_FAILED:
                case ErrorCode.PlayerProfileBroken:
                    DataStoreResult = DataStoreRetryResult.GetAll;
                    break;
                default:
                    DataStoreResult = DataStoreRetryResult.None;
                    break;
            }
        }

        public override string ToString()
        {
            // Formats the error as the category, a slash, then the code.
            return ErrorCategory + "/" + ErrorCode;
        }

        /// <summary>
        /// Whether the error is the server's rejection of a request with this status code.
        /// </summary>
        public static bool ErrorStatusCodePairExists( uint _statusCode, Exception _error )
        {
            // Walks the InnerException chain. Example: an exception wrapping a WebStatusException
            // with status 404 matches 404.
            for (Exception error = _error; null != error; error = error.InnerException)
            {
                WebStatusException statusError = error as WebStatusException;
                if (null != statusError && statusError.StatusCode == _statusCode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives Failure whatever the source.
        /// </summary>
        public static ErrorState CreateErrorState( ErrorSource _source )
        {
            return ErrorState.Failure;
        }

        /// <summary>
        /// Error states pushed while requests are retried; each one shortens the wait of the others.
        /// </summary>
        public static void PushErrorState( ErrorState _errorState )
        {
            lock (s_errorStates)
            {
                s_errorStates.Push(_errorState);
            }
        }

        public static void PopErrorState( ErrorSource _source )
        {
            lock (s_errorStates)
            {
                // Popping an empty stack does nothing, and the source is not used.
                if (s_errorStates.Count > 0)
                {
                    s_errorStates.Pop();
                }
            }
        }

        public static int PushedErrorStatesCount()
        {
            lock (s_errorStates)
            {
                // Never below 1: an empty stack gives 1, and three pushed states give 3.
                return Math.Max(1, s_errorStates.Count);
            }
        }

        /// <summary>
        /// While pushed, fatal errors are not logged (the caller handles them).
        /// </summary>
        public static bool CancelLoggingFatal { get { return s_cancelLoggingFatal > 0; } }

        /// <summary>
        /// Each push must be matched by a pop; CancelLoggingFatal holds while the count is above 0.
        /// </summary>
        public static void PushCancelLoggingFatal()
        {
            s_cancelLoggingFatal++;
        }

        public static void PopCancelLoggingFatal()
        {
            s_cancelLoggingFatal--;
        }
    }
}

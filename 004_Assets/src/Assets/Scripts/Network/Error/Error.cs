using AcierProtocol;

namespace Assets.Scripts.Network.Error
{
    public class Error
    {
        public enum DataStoreRetryResult
        {
            None = 0,
            Reconnect = 1,
            GetAll = 2
        }

        public static Error DEFAULT = new Error(AcierProtocol.ErrorCode.NONE, AcierProtocol.ErrorCategory.NONE);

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
           
        }

        private void HandleErrorCode( ErrorCode _errorCode )
        {
            
        }
    }
}

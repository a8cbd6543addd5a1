using UnityEngine;

namespace Assets.Scripts.Network.Error
{
    public class AcierErrorException : System.Exception
    {
        /// <summary>
        /// _status is passed on as the inner exception.
        /// </summary>
        public AcierErrorException(Error _error, System.Exception _status = null) : base("Server error " + _error, _status)
        {
            Error = _error;
            // A null error leaves Error null and all three numbers at 0.
            if (_error != null)
            {
                m_code = (int)_error.ErrorCode;
                m_error = (int)_error.ErrorCategory;
                m_message = _error.UserMessage;
            }
        }

        /// <summary>The error's code, category and the localisation id of its message to the player, as numbers.</summary>
        public readonly int m_code;
        public readonly int m_error;
        public readonly int m_message;

        #region ComputedProperties
        public Error Error { get; private set; }
        #endregion
    }
}

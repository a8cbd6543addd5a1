/*
 * Raised when a response arrived but carried an error status: the base status is always Completed,
 * and the server's numeric status code is kept separately in StatusCode.
 */
#region Using Directives

using System;

#endregion

namespace LORNEREX.Mobile.Net
{
    /// <summary>
    /// The server answered, but rejected the request with an error status.
    /// </summary>
    public class WebStatusException : MobileNetException
    {
        #region Private Data Members

        /// <summary>
        /// Kept exactly as given; no range check is made.
        /// </summary>
        readonly uint mStatusCode;

        #endregion

        #region Constructors/Destructor

        public WebStatusException(uint statusCode, string message)
            : base(EStatus.Completed, message)
        {
            mStatusCode = statusCode;
        }

        #endregion

        #region Properties/Indexers/Events

        public uint StatusCode
        {
            get { return mStatusCode; }
        }

        #endregion
    }
}

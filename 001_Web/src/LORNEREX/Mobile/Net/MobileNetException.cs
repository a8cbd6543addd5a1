/*
 * An exception carrying an EStatus that tells why a network request ended without a usable result;
 * the status is fixed at construction and read through Status.
 */
#region Using Directives

using System;

#endregion

namespace LORNEREX.Mobile.Net
{
    /// <summary>
    /// A request of the network library that did not complete: the status tells why.
    /// </summary>
    public class MobileNetException : Exception
    {
        #region Nested Types

        /// <summary>
        /// Pending and Completed are members too; WebStatusException uses Completed for a request
        /// that the server answered with an error status.
        /// </summary>
        public enum EStatus
        {
            Pending,
            Completed,
            Cancelled,
            Timeout,
            ConnectFailure,
            TrustFailure,
            Failure
        }

        #endregion

        #region Private Data Members

        readonly EStatus mStatus;

        #endregion

        #region Constructors/Destructor

        public MobileNetException(EStatus status, string message, Exception innerException = null)
            : base(message, innerException)
        {
            mStatus = status;
        }

        #endregion

        #region Properties/Indexers/Events

        public EStatus Status
        {
            get { return mStatus; }
        }

        #endregion
    }
}

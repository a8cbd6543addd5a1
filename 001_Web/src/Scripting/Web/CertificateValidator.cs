#region Using Directives

using UnityEngine;

#endregion

namespace LORNEREX.Mobile.Net
{
    public enum TrustLifetime
    {
        None,
        Session
    }

    public static class CertificateValidator
    {
        #region Private Data Members

        static readonly object mTrustSentinel;
        static InterlockedObject<SynchronizeDelegate<InquireTrustCertificate>> mTrustCallback;
        static InterlockedObject<HostPinsetStore> mHostPinsets;
        static volatile bool mTrustAll;

        #endregion

        #region Constructors/Destructor

        static CertificateValidator()
        {
        }

        #endregion

        #region Methods

        public static void Enregister(HostPinsetStore store)
        {
        }

        #endregion
    }
}

/*
 * Decides whether a server certificate is accepted; DeferredHttpRequest installs it as the
 * callback of each HttpWebRequest. A HostPinsetStore registered through Enregister maps hosts to
 * pinned certificates. For a host with a pinset, acceptance depends only on a thumbprint match
 * with the server certificate or any element of its chain, and policy errors are not consulted.
 * For any other host, or when no store or host is known, the certificate is accepted when the
 * platform reported no policy errors or when the trust-all flag is set.
 */
#region Using Directives

using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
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
            mTrustSentinel = new object();
            mTrustCallback = new InterlockedObject<SynchronizeDelegate<InquireTrustCertificate>>();
            mHostPinsets = new InterlockedObject<HostPinsetStore>();
        }

        #endregion

        #region Methods

        public static void Enregister(HostPinsetStore store)
        {
            // Replaces the store atomically; validations already running keep the store they read.
            mHostPinsets.Exchange(store);
        }

        /// <summary>
        /// Validates the certificate of a server: a host with a pinset is trusted only if one of its certificates is
        /// presented; any other host needs a certificate that validates.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain,
                                                     SslPolicyErrors sslPolicyErrors)
        {
            WebRequest webRequest = sender as WebRequest;
            HttpRequestMessage requestMessage = sender as HttpRequestMessage;
            // The sender may be a WebRequest or an HttpRequestMessage; any other sender gives no
            // host and so no pinset.
            string host = null != webRequest ? webRequest.RequestUri.Host
                        : null != requestMessage ? requestMessage.RequestUri.Host : null;
            HostPinsetStore hostPinsets = mHostPinsets.Value;
            X509Certificate2Collection pinset = null == hostPinsets || null == host ? null : hostPinsets.Find(host);
            if (null == pinset)
            {
                return SslPolicyErrors.None == sslPolicyErrors || mTrustAll;
            }
            // GetCertHashString gives the SHA-1 hash as hex, the same form as a thumbprint, so the
            // server's own certificate can be matched by thumbprint.
            if (null != certificate && IsPinned(pinset, certificate.GetCertHashString()))
            {
                return true;
            }
            if (null != chain)
            {
                // Walks the chain so that pinning an intermediate or root certificate also accepts
                // the server certificates it issued.
                foreach (X509ChainElement element in chain.ChainElements)
                {
                    if (IsPinned(pinset, element.Certificate.Thumbprint))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        static bool IsPinned(X509Certificate2Collection pinset, string thumbprint)
        {
            // With validOnly false, a pinned certificate matches by thumbprint even if it would
            // not validate on its own.
            return pinset.Find(X509FindType.FindByThumbprint, thumbprint, false).Count > 0;
        }

        #endregion
    }
}

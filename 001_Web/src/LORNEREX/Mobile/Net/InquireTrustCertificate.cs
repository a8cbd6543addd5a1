#region Using Directives

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

#endregion

namespace LORNEREX.Mobile.Net
{
    /// <summary>
    /// Asks whether a server certificate that failed validation is to be trusted, and for how long.
    /// </summary>
    public delegate TrustLifetime InquireTrustCertificate(string host, X509Certificate certificate, SslPolicyErrors errors);
}

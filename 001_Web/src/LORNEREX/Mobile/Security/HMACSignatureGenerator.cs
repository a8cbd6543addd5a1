#region Using Directives

using System;
using System.Security.Cryptography;
using System.Text;

#endregion

namespace LORNEREX.Mobile.Security
{
    /// <summary>
    /// Signs content with HMAC-SHA256 under a shared secret; the signature is given in Base64.
    /// </summary>
    public sealed class HMACSignatureGenerator
    {
        #region Private Data Members

        readonly byte[] mKey;

        #endregion

        #region Constructors/Destructor

        public HMACSignatureGenerator(string secret)
        {
            // The secret is taken as UTF-8 bytes, and a verifier must use the same bytes as its
            // key.
            mKey = Encoding.UTF8.GetBytes(secret);
        }

        #endregion

        #region Methods

        public string Generate(byte[] content)
        {
            using (HMACSHA256 hmac = new HMACSHA256(mKey))
            {
                // SHA-256 gives 32 bytes, so the Base64 text is always 44 characters long.
                return Convert.ToBase64String(hmac.ComputeHash(content));
            }
        }

        #endregion
    }
}

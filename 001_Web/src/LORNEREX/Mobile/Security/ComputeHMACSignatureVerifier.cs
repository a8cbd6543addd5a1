/*
 * Verifies a signature in three steps. It decodes the signature from Base64, computes HMAC-SHA256
 * of the content under the key, and compares the two with the equality function supplied at
 * construction, such as ByteArrayUtil.Equals, whose time does not depend on where the arrays
 * differ.
 */
#region Using Directives

using System;
using System.Security.Cryptography;

#endregion

namespace LORNEREX.Mobile.Security
{
    /// <summary>
    /// Checks a Base64 HMAC-SHA256 signature of content by computing it again under the shared key.
    /// </summary>
    public sealed class ComputeHMACSignatureVerifier
    {
        #region Private Data Members

        readonly byte[] mKey;
        readonly Func<byte[], byte[], bool> mEquals;

        #endregion

        #region Constructors/Destructor

        public ComputeHMACSignatureVerifier(byte[] key, Func<byte[], byte[], bool> equals)
        {
            mKey = key;
            mEquals = equals;
        }

        #endregion

        #region Methods

        public bool Verify(byte[] content, string signature)
        {
            byte[] expected;
            try
            {
                expected = Convert.FromBase64String(signature);
            }
            catch (FormatException)
            {
                // A signature that is not valid Base64 counts as a mismatch instead of throwing.
                return false;
            }
            using (HMACSHA256 hmac = new HMACSHA256(mKey))
            {
                return mEquals(hmac.ComputeHash(content), expected);
            }
        }

        #endregion
    }
}

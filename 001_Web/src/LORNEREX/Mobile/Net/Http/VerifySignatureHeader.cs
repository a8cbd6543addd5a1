#region Using Directives

using System;
using System.IO;
using System.Net;
using LORNEREX.Mobile.Security;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    /// <summary>
    /// Checks the header that signs a response (its status code, then its payload); a response without a valid
    /// signature fails the request with a trust failure.
    /// </summary>
    public sealed class VerifySignatureHeader : IHttpRequestModifier
    {
        #region Private Data Members

        readonly string mHeaderName;
        readonly ComputeHMACSignatureVerifier mVerifier;

        #endregion

        #region Constructors/Destructor

        public VerifySignatureHeader(string headerName, ComputeHMACSignatureVerifier verifier)
        {
            mHeaderName = headerName;
            mVerifier = verifier;
            Encoding = System.Text.Encoding.UTF8.GetBytes;
        }

        #endregion

        #region Properties/Indexers/Events

        public Func<string, byte[]> Encoding
        {
            get;
            set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The bytes signed for a response: "status\n" then the payload.
        /// </summary>
        public static byte[] SignedContent(Func<string, byte[]> encoding, HttpStatusCode statusCode, byte[] payload)
        {
            // For status 200 and a 3-byte payload, the signed bytes are the encoded "200\n"
            // followed by those 3 bytes. An empty payload signs "200\n" alone.
            MemoryStream content = new MemoryStream();
            byte[] line = encoding((int)statusCode + "\n");
            content.Write(line, 0, line.Length);
            content.Write(payload, 0, payload.Length);
            return content.ToArray();
        }

        public bool Verify(HttpWebResponse httpResponse, byte[] payload)
        {
            string signature = httpResponse.Headers[mHeaderName];
            // A missing header fails verification without consulting the verifier.
            return null != signature && mVerifier.Verify(SignedContent(Encoding, httpResponse.StatusCode, payload), signature);
        }

        #region IHttpRequestModifier Members

        /// <summary>
        /// Nothing to add to the request. This modifier acts only on the response, through Verify,
        /// once the body has been read.
        /// </summary>
        public void ModifyHttpRequest(HttpWebRequest httpRequest)
        {
        }

        #endregion

        #endregion
    }
}

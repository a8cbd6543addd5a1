/*
 * Signs an outgoing request and writes the Base64 HMAC-SHA256 result into the header named at
 * construction. The signed bytes are the method, path and query and a newline, followed by an
 * optional payload. ModifyHttpRequest signs with no payload. A caller that holds the body calls
 * Sign with it instead. SignedContent is static and public, so the same bytes can be built from
 * the parts alone.
 */
#region Using Directives

using System;
using System.IO;
using System.Net;
using LORNEREX.Mobile.Security;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    /// <summary>
    /// Adds a header that signs the request: its method and path, then its payload.
    /// </summary>
    public sealed class AddSignatureHeader : IHttpRequestModifier
    {
        #region Private Data Members

        readonly string mHeaderName;
        readonly HMACSignatureGenerator mGenerator;

        #endregion

        #region Constructors/Destructor

        public AddSignatureHeader(string headerName, HMACSignatureGenerator generator)
        {
            mHeaderName = headerName;
            mGenerator = generator;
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
        /// The bytes signed for a request: "METHOD path?query\n" then the payload.
        /// </summary>
        public static byte[] SignedContent(Func<string, byte[]> encoding, string method, Uri resource, byte[] payload)
        {
            MemoryStream content = new MemoryStream();
            byte[] line = encoding(method + " " + resource.PathAndQuery + "\n");
            content.Write(line, 0, line.Length);
            // A null payload signs the method line alone, which is what ModifyHttpRequest does.
            if (null != payload)
            {
                content.Write(payload, 0, payload.Length);
            }
            return content.ToArray();
        }

        public void Sign(HttpWebRequest httpRequest, byte[] payload)
        {
            // Method and RequestUri are read when Sign runs, so both must already be set; a header
            // already present under that name is replaced.
            httpRequest.Headers[mHeaderName] =
                mGenerator.Generate(SignedContent(Encoding, httpRequest.Method, httpRequest.RequestUri, payload));
        }

        #region IHttpRequestModifier Members

        public void ModifyHttpRequest(HttpWebRequest httpRequest)
        {
            Sign(httpRequest, null);
        }

        #endregion

        #endregion
    }
}

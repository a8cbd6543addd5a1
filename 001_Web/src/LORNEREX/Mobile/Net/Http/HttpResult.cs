/*
 * Holds what a finished request returned: its status code, its headers and the response payload
 * the caller supplied, which DeferredHttpRequest has already filled with the body.
 */
#region Using Directives

using System.IO;
using System.Net;
using System.Text;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    public sealed class HttpResult
    {
        #region Private Data Members

        readonly HttpStatusCode mStatusCode;
        readonly IPayload mPayload;
        readonly WebHeaderCollection mHeaders;

        #endregion

        #region Constructors/Destructor

        public HttpResult(HttpStatusCode statusCode, WebHeaderCollection headers, IPayload payload)
        {
            mStatusCode = statusCode;
            mHeaders = headers;
            mPayload = payload;
        }

        #endregion

        #region Properties/Indexers/Events

        public HttpStatusCode StatusCode
        {
            get { return mStatusCode; }
        }

        public WebHeaderCollection Headers
        {
            get { return mHeaders; }
        }

        public IPayload Payload
        {
            get { return mPayload; }
        }

        public bool Succeeded
        {
            // Exactly 200 to 299; for example, 304 or any redirect counts as not succeeded.
            get { return (int)mStatusCode >= 200 && (int)mStatusCode < 300; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The response body as UTF-8 text, when it was received into memory.
        /// </summary>
        public string DataAsString()
        {
            // Only a StreamPayload over a MemoryStream can be read back; any other payload, or
            // none, gives null. ToArray returns the whole buffer whatever its Position and still
            // works after StreamPayload closed the stream.
            StreamPayload payload = mPayload as StreamPayload;
            MemoryStream content = null == payload ? null : payload.Content as MemoryStream;
            return null == content ? null : Encoding.UTF8.GetString(content.ToArray());
        }

        #endregion
    }
}

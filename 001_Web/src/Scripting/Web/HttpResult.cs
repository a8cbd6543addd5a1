#region Using Directives

using System.Net;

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
        }

        #endregion

        #region Properties/Indexers/Events

        public HttpStatusCode StatusCode
        {
            get;
        }

        public WebHeaderCollection Headers
        {
            get;
        }

        public IPayload Payload
        {
            get;
        }

        public bool Succeeded
        {
            get;
        }

        #endregion
    }
}

#region Using Directives

using System;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    /// <summary>
    /// Told of each request of an HttpClient once it has completed, succeeded or failed.
    /// </summary>
    public delegate void HttpRequestCompleted(IHttpWebRequest request, IAsyncResult asyncResult);
}

#region Using Directives

using System;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    /// <summary>
    /// A request sent by an HttpClient, as its observers see it.
    /// </summary>
    public interface IHttpWebRequest
    {
        #region Properties/Indexers/Events

        /// <summary>
        /// Absolute, after resolving against the client's bound endpoint.
        /// </summary>
        Uri Resource
        {
            get;
        }

        #endregion
    }
}

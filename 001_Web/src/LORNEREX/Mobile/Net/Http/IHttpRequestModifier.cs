/*
 * Lets a caller change an HttpWebRequest before DeferredHttpRequest starts it; the modifiers are
 * applied in list order.
 */
#region Using Directives

using System.Net;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    public interface IHttpRequestModifier
    {
        #region Methods

        void ModifyHttpRequest(HttpWebRequest httpRequest);

        #endregion
    }
}

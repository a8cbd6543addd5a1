/*
 * Wraps an IWebProxy with an extra bypass list. A WebProxy built only to evaluate that list
 * decides whether a destination goes direct, and every other destination is left to the wrapped
 * proxy.
 */
#region Using Directives

using System;
using System.Net;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed partial class WebProxyBypassWrapper : IWebProxy
    {
        #region Private Data Members

        const string mHackProxyUri = "127.0.0.1:8888";
        readonly IWebProxy mWebProxy;
        readonly WebProxy mBypassList;

        #endregion

        #region Constructors/Destructor

        public WebProxyBypassWrapper(IWebProxy webProxy, string[] bypassList)
        {
            mWebProxy = webProxy;
            // Only this WebProxy's bypass check is used, never its address; bypassOnLocal is true,
            // and bypass entries are matched as regular expressions.
            mBypassList = new WebProxy(mHackProxyUri, true, bypassList);
        }

        #endregion

        #region IWebProxy Members

        public ICredentials Credentials
        {
            get;
            set;
        }

        public Uri GetProxy(Uri destination)
        {
            // Returning the destination itself tells the caller to connect directly.
            return IsBypassed(destination) ? destination : mWebProxy.GetProxy(destination);
        }

        public bool IsBypassed(Uri host)
        {
            // A destination is bypassed when either this list or the wrapped proxy bypasses it.
            return mBypassList.IsBypassed(host) || mWebProxy.IsBypassed(host);
        }
        #endregion
    }
}

/*
 * Sets the Authorization header of a request to "Basic " followed by the Base64 of the user name
 * and password joined by a colon. The text becomes bytes through the Encoding function, which is
 * UTF-8 by default and which HttpRequestModifier.Add can replace.
 */
#region Using Directives

using System;
using System.Net;
using System.Text;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    /// <summary>
    /// Adds an HTTP Basic Authorization header with the user name and password.
    /// </summary>
    public sealed class AddBasicAuthenticationHeader : IHttpRequestModifier
    {
        #region Private Data Members

        readonly string mUserName;
        readonly string mPassword;

        #endregion

        #region Constructors/Destructor

        public AddBasicAuthenticationHeader(string userName, string password)
        {
            mUserName = userName;
            mPassword = password;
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

        #region IHttpRequestModifier Members

        public void ModifyHttpRequest(HttpWebRequest httpRequest)
        {
            // For user "a" and password "b", the bytes of "a:b" are encoded, giving "Basic YTpi"
            // under UTF-8; any Authorization header already set is replaced.
            httpRequest.Headers[HttpRequestHeader.Authorization] =
                "Basic " + Convert.ToBase64String(Encoding(mUserName + ":" + mPassword));
        }

        #endregion

        #endregion
    }
}

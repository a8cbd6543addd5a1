#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    /// <summary>
    /// A chain of request modifiers, built as HttpRequestModifier.BeginChain().Add(...).Add(...), given to
    /// HttpClient.RequestModifierChain.
    /// </summary>
    public sealed class HttpRequestModifier : IEnumerable<IHttpRequestModifier>
    {
        #region Private Data Members

        /// <summary>
        /// Kept in the order added. HttpClient applies them before each request's own modifiers.
        /// </summary>
        readonly List<IHttpRequestModifier> mModifiers = new List<IHttpRequestModifier>();
        Func<string, byte[]> mRequestEncoding;
        Func<string, byte[]> mResponseEncoding;

        #endregion

        #region Methods

        public static HttpRequestModifier BeginChain()
        {
            return new HttpRequestModifier();
        }

        /// <summary>
        /// Sets how the text of a request and of a response (credentials, signed request and status lines) is
        /// turned into bytes by the modifiers added after it.
        /// </summary>
        public HttpRequestModifier Add(Func<string, byte[]> requestEncoding, Func<string, byte[]> responseEncoding)
        {
            // Only modifiers added after this call take these encodings; earlier ones keep theirs.
            // The response encoding is applied only when the request encoding is not null.
            mRequestEncoding = requestEncoding;
            mResponseEncoding = responseEncoding;
            return this;
        }

        public HttpRequestModifier Add(IHttpRequestModifier modifier)
        {
            // Basic authentication and signing take the request encoding, verification takes the
            // response encoding, and other modifiers are added unchanged.
            if (null != mRequestEncoding)
            {
                if (modifier is AddBasicAuthenticationHeader)
                {
                    ((AddBasicAuthenticationHeader)modifier).Encoding = mRequestEncoding;
                }
                else if (modifier is AddSignatureHeader)
                {
                    ((AddSignatureHeader)modifier).Encoding = mRequestEncoding;
                }
                else if (modifier is VerifySignatureHeader)
                {
                    ((VerifySignatureHeader)modifier).Encoding = mResponseEncoding;
                }
            }
            mModifiers.Add(modifier);
            return this;
        }

        public IEnumerator<IHttpRequestModifier> GetEnumerator()
        {
            return mModifiers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}

/*
 * Adapts a Stream to IPayload. Serialize copies the stream into a destination, Generate fills it
 * from a received body, and with autoClose the stream is closed after either copy, so such a
 * payload can be used for only one copy.
 */
#region Using Directives

using System.IO;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class StreamPayload : IPayload
    {
        #region Private Data Members

        /// <summary>
        /// Used by the constructor that takes no content type.
        /// </summary>
        const string mDefaultContentType = "text/plain";
        string mContentType;
        readonly Stream mContent;
        bool mAutoClose;

        #endregion

        #region Constructors/Destructor

        public StreamPayload(Stream content, bool autoClose)
            : this(content, mDefaultContentType, autoClose)
        {
        }

        public StreamPayload(Stream content, string contentType, bool autoClose)
        {
            mContent = content;
            mContentType = contentType;
            mAutoClose = autoClose;
        }

        #endregion

        #region Properties/Indexers/Events

        public Stream Content
        {
            get { return mContent; }
        }

        #region IPayload Members

        public string ContentType
        {
            get { return mContentType; }
        }
        #endregion

        #endregion

        #region Methods

        #region IPayload Members

        public void Serialize(Stream destination)
        {
            // Copies from the stream's current Position, so a stream already read to its end
            // serializes nothing.
            mContent.CopyTo(destination);
            if (mAutoClose)
            {
                // Closing does not stop HttpResult.DataAsString, which reads a closed MemoryStream
                // through ToArray.
                mContent.Close();
            }
        }

        public void Generate(Stream source)
        {
            // Writes at the content stream's current Position; DeferredHttpRequest rewinds the
            // source first.
            source.CopyTo(mContent);
            if (mAutoClose)
            {
                mContent.Close();
            }
        }

        #endregion

        #endregion
    }
}

#region Using Directives

using System.IO;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class StreamPayload : IPayload
    {
        #region Private Data Members

        const string mDefaultContentType = "text/plain";
        string mContentType;
        readonly Stream mContent;
        bool mAutoClose;

        #endregion

        #region Constructors/Destructor

        public StreamPayload(Stream content, bool autoClose)
        {
        }

        public StreamPayload(Stream content, string contentType, bool autoClose)
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public Stream Content
        {
            get;
        }

        #region IPayload Members

        public string ContentType
        {
            get;
        }
        #endregion

        #endregion

        #region Methods

        #region IPayload Members

        public void Serialize(Stream destination)
        {
        }

        public void Generate(Stream source)
        {
        }

        #endregion

        #endregion
    }
}

/*
 * Describes a request or response body. Serialize writes it into a stream before sending, Generate
 * reads a received body from a stream, and ContentType is the media type set on the request.
 */
#region Using Directives

using System.IO;

#endregion

namespace LORNEREX.Mobile.Net
{
    public interface IPayload
    {
        #region Properties/Indexers/Events

        string ContentType
        {
            get;
        }

        #endregion

        #region Methods

        void Serialize(Stream destination);

        void Generate(Stream source);

        #endregion
    }
}

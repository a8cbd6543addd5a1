/*
 * Asks the server for part of a resource by adding a Range header with a fixed first and last byte
 * position.
 */
#region Using Directives

using System.Net;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    public sealed class RangeModifier : IHttpRequestModifier
    {
        #region Private Data Members

        readonly int mStart;
        readonly int mEnd;

        #endregion

        #region Constructors/Destructor

        public RangeModifier(int start, int end)
        {
            mStart = start;
            mEnd = end;
        }

        #endregion

        #region Methods

        #region IHttpRequestModifier Members

        public void ModifyHttpRequest(HttpWebRequest httpRequest)
        {
            // Both bounds are inclusive: (0, 99) asks for the first 100 bytes.
            httpRequest.AddRange(mStart, mEnd);
        }

        #endregion

        #endregion
    }
}

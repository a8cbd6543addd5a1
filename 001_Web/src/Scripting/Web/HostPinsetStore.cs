#region Using Directives

using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class HostPinsetStore
    {
        #region Private Data Members

        const int mFormatName = 'H' | ('P' << 8) | ('S' << 16);
        const byte mFormatVersion = 1;
        const string mWildcardPattern = "*.";
        const int mWildcardStrippingLength = 1;
        readonly Dictionary<string, X509Certificate2Collection> mExplicitStore;
        readonly Dictionary<string, X509Certificate2Collection> mWildcardStore;

        #endregion

        #region Constructors/Destructor

        public HostPinsetStore(Stream source)
        {
        }

        #endregion

        #region Methods

        void Import(Stream source)
        {
        }

        static void Import(Dictionary<string, X509Certificate2Collection> pinsetStore, BinaryReader reader)
        {
        }

        #endregion
    }
}

/*
 * Loads from a binary stream the certificates pinned for each host, and answers which pinset
 * applies to a host name. Explicit hosts and wildcard hosts are kept in two case-insensitive
 * dictionaries. Wildcard entries are keyed by their domain suffix, leading dot included, so Find
 * can look a host up by everything from its first dot. CertificateValidator uses Find to decide
 * whether a server must present a pinned certificate.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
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
        /// <summary>
        /// Removes only the asterisk of the wildcard pattern, keeping the dot that Find's suffix
        /// lookup includes.
        /// </summary>
        const int mWildcardStrippingLength = 1;
        readonly Dictionary<string, X509Certificate2Collection> mExplicitStore;
        readonly Dictionary<string, X509Certificate2Collection> mWildcardStore;

        #endregion

        #region Constructors/Destructor

        public HostPinsetStore(Stream source)
        {
            mExplicitStore = new Dictionary<string, X509Certificate2Collection>(StringComparer.OrdinalIgnoreCase);
            mWildcardStore = new Dictionary<string, X509Certificate2Collection>(StringComparer.OrdinalIgnoreCase);
            Import(source);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The certificates pinned for a host: its own pinset, else that of the wildcard (*.domain) covering it, else null.
        /// </summary>
        public X509Certificate2Collection Find(string host)
        {
            X509Certificate2Collection pinset;
            if (mExplicitStore.TryGetValue(host, out pinset))
            {
                return pinset;
            }
            // Example: for api.example.com with no explicit entry, the key is .example.com, which
            // matches a stored *.example.com; a.b.example.com would look up .b.example.com
            // instead, and a host with no dot gets null.
            int dot = host.IndexOf('.');
            return dot >= 0 && mWildcardStore.TryGetValue(host.Substring(dot), out pinset) ? pinset : null;
        }

        // Format: int32 'H' 'P' 'S' 0, version byte, the explicit hosts then the wildcard (*.domain) hosts; each part is
        // an int32 count of hosts, each host a string followed by an int32 count of DER certificates, each length-prefixed.
        void Import(Stream source)
        {
            // leaveOpen is true, so the caller keeps ownership of the stream; host names are
            // BinaryReader length-prefixed UTF-8 strings.
            using (BinaryReader reader = new BinaryReader(source, Encoding.UTF8, true))
            {
                // The version byte is read only when the name matches, and either mismatch throws
                // before anything is stored.
                if (reader.ReadInt32() != mFormatName || reader.ReadByte() != mFormatVersion)
                {
                    throw new InvalidDataException("Not a host pinset store of version " + mFormatVersion);
                }
                Import(mExplicitStore, reader);
                Import(mWildcardStore, reader);
            }
        }

        static void Import(Dictionary<string, X509Certificate2Collection> pinsetStore, BinaryReader reader)
        {
            // A count of zero or less reads no hosts for this part.
            for (int hosts = reader.ReadInt32(); hosts > 0; --hosts)
            {
                string host = reader.ReadString();
                // Applies in both parts, so an explicit entry written as *.domain is also stored
                // under .domain.
                if (host.StartsWith(mWildcardPattern, StringComparison.Ordinal))
                {
                    host = host.Substring(mWildcardStrippingLength);
                }
                X509Certificate2Collection pinset = new X509Certificate2Collection();
                for (int certificates = reader.ReadInt32(); certificates > 0; --certificates)
                {
                    // Each certificate is an int32 length followed by that many bytes.
                    pinset.Add(new X509Certificate2(reader.ReadBytes(reader.ReadInt32())));
                }
                // A later entry for the same host replaces the earlier one.
                pinsetStore[host] = pinset;
            }
        }

        #endregion
    }
}

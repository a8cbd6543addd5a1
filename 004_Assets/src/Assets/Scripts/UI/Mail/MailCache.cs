/*
 * Keeps the player's mail in memory: a list of headers sorted newest first and a dictionary of
 * bodies keyed by header id, both created on first use. Every change ends in Updated, which calls
 * Save unless told not to, then raises the event for that kind of change, then OnCacheUpdated.
 * CompareHeaders treats headers with the same id as the same mail, so headers sent again replace
 * the cached ones instead of being duplicated.
 */
using System.Runtime.CompilerServices;
using AcierProtocol;
using Assets.Scripts.Database;
using Assets.Scripts.Network;
using ProtoBuf;
using SharedBaseLib.IO;
using System.Collections.Generic;

using UnityEngine;

namespace Assets.Scripts.UI.Mail
{
    public static class MailCache
    {
        public delegate void HandleCacheUpdate();

        public delegate void HandleMailRead(MailHeader _header, bool _read);
       
        #region public

        public static event HandleCacheUpdate OnCacheUpdated;
        public static event HandleCacheUpdate OnHeaderRemoved;
        public static event HandleCacheUpdate OnHeaderAdded;
        public static event HandleCacheUpdate OnBodyRemoved;
        public static event HandleCacheUpdate OnBodyAdded;

        public static event HandleMailRead OnMailRead;

        /// <summary>The number of cached mails not read yet.</summary>
        public static int UnreadCount
        {
            // Zero before any header is cached.
            get { return m_headersList == null ? 0 : m_headersList.FindAll(_h => !_h.isRead).Count; }
        }

        /// <summary>The cached headers, newest first.</summary>
        public static List<MailHeader> Headers
        {
            // Created lazily, so callers never see null; the list itself is returned, not a copy.
            get { return m_headersList ?? (m_headersList = new List<MailHeader>()); }
        }

        /// <summary>The cached body of the mail, or null.</summary>
        public static MailBody BodyOf(MailHeader _header)
        {
            MailBody body;
            // Null for a null header, for an empty cache, or for a mail whose body was never
            // added.
            return m_bodies != null && _header != null && m_bodies.TryGetValue(_header.headerId, out body) ? body : null;
        }

        public static void Save()
        {
        }

        public static void Load()
        {
        }

        /// <summary>
        /// Passes false to Updated, so nothing is saved and only OnCacheUpdated fires.
        /// </summary>
        public static void Clear()
        {
            m_headersList = null;
            m_bodies = null;
            Updated(false);
        }

        public static void ClearDirectory()
        {
        }

        public static void AddHeaders(List<MailHeader> _headers)
        {
            // note: a header already cached is replaced by the server's (its read flag may have changed)
            CompareHeaders compare = new CompareHeaders();
            bool added = false;
            // Example: with A and B cached and the server sending B and C, B is replaced in place
            // and C is appended, then the list is sorted and OnHeaderAdded fires because C was
            // new. If only B is sent again, OnHeaderAdded is skipped.
            foreach (MailHeader header in _headers)
            {
                int index = Headers.FindIndex(_h => compare.Equals(_h, header));
                if (index >= 0)
                {
                    Headers[index] = header;
                }
                else
                {
                    Headers.Add(header);
                    added = true;
                }
            }
            // Sorted by creationDate, newest first. List.Sort is not stable, so mails with equal
            // dates may swap places.
            Headers.Sort((_a, _b) => _b.creationDate.CompareTo(_a.creationDate));
            Updated(true, added ? OnHeaderAdded : null);
        }

        public static void RemoveHeader(MailHeader _header)
        {
            CompareHeaders compare = new CompareHeaders();
            Headers.RemoveAll(_h => compare.Equals(_h, _header));
            // _header must not be null. OnBodyRemoved fires only when a body was actually cached,
            // but OnHeaderRemoved fires even if no header matched.
            if (m_bodies != null && m_bodies.Remove(_header.headerId) && OnBodyRemoved != null)
            {
                OnBodyRemoved();
            }
            Updated(true, OnHeaderRemoved);
        }

        public static void AddBody(MailHeader _header, MailBody _body)
        {
            if (m_bodies == null)
            {
                m_bodies = new Dictionary<string, MailBody>();
            }
            // A body added again for the same id replaces the earlier one.
            m_bodies[_header.headerId] = _body;
            Updated(true, OnBodyAdded);
        }

        public static void MarkAsRead(MailHeader _header, bool _read)
        {
            CompareHeaders compare = new CompareHeaders();
            // Both the passed header and the cached one with the same id are updated, because
            // after AddHeaders they can be different objects.
            _header.isRead = _read;
            MailHeader cached = Headers.Find(_h => compare.Equals(_h, _header));
            if (cached != null)
            {
                cached.isRead = _read;
            }
            if (OnMailRead != null)
            {
                OnMailRead(_header, _read);
            }
            // No event beyond OnMailRead, which has already run.
            Updated();
        }
     
        #endregion

        #region private

        private static void Updated(bool _save = true, HandleCacheUpdate _event = null)
        {
            if (_save)
            {
                Save();
            }
            if (_event != null)
            {
                _event();
            }
            if (OnCacheUpdated != null)
            {
                OnCacheUpdated();
            }
        }

        private static readonly string s_StoragePath = "RuntimeCache/Mails";
        private static readonly string s_HeaderPath = s_StoragePath + "/Headers.pb";
        private static readonly string s_BodyPath =   s_StoragePath + "/Bodies/";
        private static readonly AcierProtocolSerializer s_serializer = new AcierProtocolSerializer();

        private static void LoadMail()
        {
        }

        private static void SaveMail()
        {
        }

        private static void ClearAndCreateDirectory(string _path)
        {
        }

        private static void RemoveExpiredMails()
        {
        }


        private sealed class CompareHeaders : IEqualityComparer<MailHeader>
        {
            public CompareHeaders()
            {
            }

            /// <summary>Two headers are the same mail when their ids are.</summary>
            public bool Equals(MailHeader _a, MailHeader _b)
            {
                return ReferenceEquals(_a, _b) || (_a != null && _b != null && _a.headerId == _b.headerId);
            }

            public int GetHashCode(MailHeader _header)
            {
                // Headers with null ids hash to 0, consistent with Equals, which treats two null
                // ids as equal.
                return _header.headerId == null ? 0 : _header.headerId.GetHashCode();
            }
        }
        #endregion

        private static List<MailHeader> m_headersList;
        private static Dictionary<string, MailBody> m_bodies;
    }
}

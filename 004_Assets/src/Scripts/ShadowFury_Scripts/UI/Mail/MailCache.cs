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
            get { return m_headersList == null ? 0 : m_headersList.FindAll(_h => !_h.isRead).Count; }
        }

        public static void Save()
        {
        }

        public static void Load()
        {
        }

        public static void Clear()
        {
        }

        public static void ClearDirectory()
        {
        }

        public static void AddHeaders(List<MailHeader> _headers)
        {
        }

        public static void RemoveHeader(MailHeader _header)
        {
        }

        public static void AddBody(MailHeader _header, MailBody _body)
        {
        }

        public static void MarkAsRead(MailHeader _header, bool _read)
        {
        }
     
        #endregion

        #region private

        private static void Updated(bool _save = true, HandleCacheUpdate _event = null)
        {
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
                return _header.headerId == null ? 0 : _header.headerId.GetHashCode();
            }
        }
        #endregion

        private static List<MailHeader> m_headersList;
        private static Dictionary<string, MailBody> m_bodies;
    }
}

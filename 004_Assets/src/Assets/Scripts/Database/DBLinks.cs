using Database;
using SharedBaseLib.Core;

namespace Assets.Scripts.Database
{
    /// <summary>
    /// The links of an entry to the entries of the game database of one kind.
    /// </summary>
    public class DBLinks
    {
        private readonly BBList<DBLinkBase> m_Links = new BBList<DBLinkBase>();

        public BBList<DBLinkBase> Links
        {
            get { return m_Links; }
        }

        /// <summary>
        /// The links to those of the ids whose game database entry is a <typeparamref name="T"/>.
        /// </summary>
        public static DBLinks Of<T>(System.Collections.Generic.IEnumerable<string> _guids) where T : DBEntry
        {
            DBLinks links = new DBLinks();
            // With no database loaded, the result is empty links rather than an exception.
            if (GameDB.Instance == null)
            {
                return links;
            }
            foreach (string guid in _guids)
            {
                // Null or empty ids are skipped. Ids whose entry is missing or of another type are
                // dropped, and duplicates are added once per occurrence.
                if (string.IsNullOrEmpty(guid))
                {
                    continue;
                }
                GameID gameID = new GameID(guid);
                // is T is false for a null entry, so unknown ids are left out.
                if (GameDB.Instance.GetEntry(gameID) is T)
                {
                    links.m_Links.Add(new DBLinkBase(gameID));
                }
            }
            return links;
        }
    }
}

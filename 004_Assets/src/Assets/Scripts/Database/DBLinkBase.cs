using Database;

namespace Assets.Scripts.Database
{
    /// <summary>
    /// A link to an entry of the game database, by its id.
    /// </summary>
    public class DBLinkBase
    {
        private readonly GameID m_GameID;

        /// <summary>
        /// Holds only the id and does not fetch the entry, so the id may name nothing.
        /// </summary>
        public DBLinkBase(GameID _gameID)
        {
            m_GameID = _gameID;
        }

        public GameID GameID
        {
            get { return m_GameID; }
        }
    }
}

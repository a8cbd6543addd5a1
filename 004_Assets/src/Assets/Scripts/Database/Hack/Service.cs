using Database;
using SolraDor.Utils;

namespace Assets.Scripts.Database.Hack
{
    /// <summary>
    /// The database services: the game database and the explorer of its entries.
    /// </summary>
    public class Service : Singleton<Service>
    {
        private readonly DataExplorer m_DataExplorer = new DataExplorer();

        public GameDB GameDb
        {
            // Reads GameDB.Instance on each access, so this is null whenever no database exists.
            get { return GameDB.Instance; }
        }

        public DataExplorer DataExplorer
        {
            get { return m_DataExplorer; }
        }
    }
}

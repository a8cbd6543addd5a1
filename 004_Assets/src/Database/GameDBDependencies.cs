/*
 * Holds, as one shared instance through Singleton<GameDBDependencies>, a map from database entries
 * to sets of game ids. Register takes a single game id, and GetDependencies takes an id and a
 * caller-supplied list of ids.
 */
using SharedBaseLib.Core;
using SolraDor.Utils;

namespace Database {
    public class GameDBDependencies : Singleton<GameDBDependencies>
    {
        //----------------------------------------------------------------------------------------------------
        private BBDictionary<DBEntry, BBHashSet<GameID>> m_deps;
        
        //----------------------------------------------------------------------------------------------------
        public void Register(GameID _gameID )
        {
        }
        
        //----------------------------------------------------------------------------------------------------
        void GetDependencies(GameID _gameID, System.Collections.Generic.List<GameID> _gameIDs)
        {
        }
    }
}

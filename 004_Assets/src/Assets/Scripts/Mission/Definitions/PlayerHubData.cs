using Database;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The data of the player's hub (colour variations...), read from the game database.
    /// </summary>
    public class PlayerHubData : Singleton<PlayerHubData>
    {
        /// <summary>
        /// The entry of the game id when it is a <typeparamref name="T"/>, else null.
        /// </summary>
        public T Get<T>(GameID _gameID) where T : class
        {
            return GameDB.Instance != null ? GameDB.Instance.GetEntry(_gameID) as T : null;
        }

        /// <summary>
        /// True when the game id has an entry that is a <typeparamref name="T"/>.
        /// </summary>
        public bool Has<T>(GameID _gameID) where T : class
        {
            return Get<T>(_gameID) != null;
        }
    }
}

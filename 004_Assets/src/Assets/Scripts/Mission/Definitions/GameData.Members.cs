using Database;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The look-ups of <see cref="GameData"/>: its game definition by id, else the game database's entries.
    /// </summary>
    public partial class GameData
    {
        /// <summary>
        /// The id of the game definition in use (null while none is set).
        /// </summary>
        public GameID GameDefinitionID
        {
            get { return m_GameDefinition != null ? m_GameDefinition.GameID : GameID.Null; }
        }

        /// <summary>
        /// The game definition when it has the game id and is a <typeparamref name="T"/>, else the game database's entry of the id.
        /// </summary>
        public T Get<T>(GameID _gameID) where T : class
        {
            if (m_GameDefinition != null && m_GameDefinition.GameID.Equals(_gameID))
            {
                return m_GameDefinition as T;
            }
            return GameDB.Instance != null ? GameDB.Instance.GetDef<T>(_gameID) : null;
        }
    }
}

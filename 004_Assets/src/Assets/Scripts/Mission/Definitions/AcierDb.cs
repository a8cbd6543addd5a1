using Database;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The client's game database: the ids of its well-known entries.
    /// </summary>
    public static class AcierDb
    {
        /// <summary>
        /// The id of the game definition the client plays with (null while none is set).
        /// </summary>
        public static GameID ClientGameDefinitionGuid
        {
            get { return GameData.Instance.GameDefinitionID; }
        }
    }
}

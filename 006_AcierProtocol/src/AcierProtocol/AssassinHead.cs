using Database;

namespace AcierProtocol
{
    /// <summary>
    /// An assassin's head: the head model of the game database and its material (-1 when there is none).
    /// </summary>
    public class AssassinHead
    {
        private readonly GameID m_HeadModelGameId;
        private readonly GameID m_MaterialGameId;

        public AssassinHead(string _headGuid)
        {
            // -1 stands for no head model when the guid is null or empty.
            m_HeadModelGameId = string.IsNullOrEmpty(_headGuid) ? new GameID(-1) : new GameID(_headGuid);
            // There is no lookup without a database instance or a guid, and the entry found must
            // be a HeadDef.
            HeadDef head = GameDB.Instance != null && !string.IsNullOrEmpty(_headGuid) ? GameDB.Instance.GetEntry(m_HeadModelGameId) as HeadDef : null;
            if (head != null && head.MaterialVariations.Count > 0)
            {
                // A BaseMaterial outside the variation list falls back to the first variation.
                // With 3 variations, 5 or -1 gives index 0.
                int index = head.BaseMaterial >= 0 && head.BaseMaterial < head.MaterialVariations.Count ? head.BaseMaterial : 0;
                m_MaterialGameId = head.MaterialVariations[index].Material.GameID;
            }
            else
            {
                m_MaterialGameId = new GameID(-1);
            }
        }

        public GameID HeadModelGameId
        {
            get { return m_HeadModelGameId; }
        }

        /// <summary>The name of the head's portrait seen from the front: the head model's id.</summary>
        public string Forward
        {
            get { return m_HeadModelGameId.ToString(); }
        }

        /// <summary>The head's base material.</summary>
        public GameID MaterialGameId
        {
            get { return m_MaterialGameId; }
        }
    }
}

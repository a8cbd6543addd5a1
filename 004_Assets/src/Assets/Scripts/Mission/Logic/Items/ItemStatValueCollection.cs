using Assets.Scripts.Mission.Logic.Stats;
using Database;

namespace Assets.Scripts.Mission.Logic.Items
{
    /// <summary>
    /// The stats of an item or of an attachment: the id of the database entry it is (Attachment_ItemGameID).
    /// </summary>
    public class ItemStatValueCollection : StatValueCollection
    {
        private readonly GameID m_ItemGameID;

        public ItemStatValueCollection(GameID _itemGameID)
        {
            m_ItemGameID = _itemGameID;
        }

        public GameID ItemGameID
        {
            get { return m_ItemGameID; }
        }
    }
}

using Assets.Scripts.Mission.Logic.Stats;
using Database;

namespace Assets.Scripts.Mission.Logic.Items
{
    /// <summary>
    /// What is attached to an item's slot (the head of a head gear...): the database entry it is.
    /// </summary>
    public class Attachment
    {
        private readonly ItemStatValueCollection m_StatValueCollection;

        public Attachment(GameID _itemGameID)
        {
            m_StatValueCollection = new ItemStatValueCollection(_itemGameID);
        }

        public IReadonlyStatValueCollection StatValueCollection
        {
            get { return m_StatValueCollection; }
        }
    }
}

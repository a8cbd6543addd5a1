using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>An assassin of the profile, by its place in the profile's list (its ID), and its equipment slots.</summary>
    public class SelectedAssassin
    {
        /// <summary>
        /// _id is the assassin's place in the profile's list. AssassinOf reads it back as that
        /// index.
        /// </summary>
        public SelectedAssassin(int _id, Assassin _assassin)
        {
            ID = _id;
            Assassin = _assassin;
        }

        public int ID { get; private set; }

        public Assassin Assassin { get; private set; }

        /// <summary>The slot items of the category go in, while nothing is equipped in it; else null.</summary>
        public ItemSlot GetFreeItemSlot(Item.EItemCategory _category)
        {
            ItemSlot slot = new ItemSlot(_category);
            // Returns null if any equipped entry holds an item of this category. Entries with a
            // null item do not count.
            return Assassin.equippedItems.Exists(_e => _e.item != null && _e.item.Category == _category) ? null : slot;
        }
    }
}

using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>What an equip, unequip or sell request was about, for its answer: the item, the assassin, the slot.</summary>
    public class MessageCodeResultParameter
    {
        /// <summary>
        /// Unequip requests pass slot -1. Sell requests pass assassin 0, the Unknown category and
        /// slot 0.
        /// </summary>
        public MessageCodeResultParameter(Item _item, int _assassinId, Item.EItemCategory _category, int _slotId, bool _unequip)
        {
            Item = _item;
            AssassinId = _assassinId;
            Category = _category;
            SlotId = _slotId;
            Unequip = _unequip;
        }

        public Item Item { get; private set; }

        public int AssassinId { get; private set; }

        public Item.EItemCategory Category { get; private set; }

        public int SlotId { get; private set; }

        /// <summary>
        /// CheckEquipRequestResults decides the direction from the item's UseEquipment flag, not
        /// from this value.
        /// </summary>
        public bool Unequip { get; private set; }
    }
}

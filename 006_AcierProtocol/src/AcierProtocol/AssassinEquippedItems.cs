using System.Collections.Generic;

namespace AcierProtocol
{
    /// <summary>
    /// An assassin's equipped items by what they are worn as.
    /// </summary>
    public class AssassinEquippedItems
    {
        private readonly List<EquippedItem> m_Items;

        public AssassinEquippedItems(List<EquippedItem> _items)
        {
            // The caller's list is kept, not a copy, so later changes to it show here.
            m_Items = _items;
        }

        /// <summary>The item worn on the head (the outfit's slot); an empty one when none is.</summary>
        public EquippedItem Hat
        {
            // The first SlotOutfit match is returned. When there is none, a new item is returned
            // and it is not added to the list.
            get { return m_Items.Find(_item => _item.slot == EInventorySlot.SlotOutfit) ?? new EquippedItem { slot = EInventorySlot.SlotOutfit }; }
        }
    }
}

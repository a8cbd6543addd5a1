using System.Collections.Generic;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>The player's inventory as the inventory screen reads it: its size and the items that go in a slot.</summary>
    public static class UserInventory
    {
        /// <summary>The number of items the inventory holds (one inventory for every slot's items).</summary>
        public static long GetSlotCount(Item.EItemCategory _category)
        {
            UserProfile profile = AppCache.Instance.UserHandler.Profile;
            // A missing profile or inventory counts as zero slots. The category does not change
            // the count.
            return profile == null || profile.Inventory == null ? 0 : profile.Inventory.maxSize;
        }

        /// <summary>The items that go in the slot of the category; with _usableOnly those the active assassin's level allows.</summary>
        public static List<Item> GetValidItems(List<Item> _items, Item.EItemCategory _category, bool _usableOnly)
        {
            // Null entries are skipped. With _usableOnly, only items whose DistanceLeft is exactly
            // zero pass.
            return _items.FindAll(_item => _item != null && _item.Category == _category && (!_usableOnly || _item.DistanceLeft == 0));
        }

        public static List<Item> GetValidItems(List<EquippedItem> _items, Item.EItemCategory _category, bool _usableOnly)
        {
            // Entries are mapped to their item first, so null items are dropped by the overload
            // above.
            return GetValidItems(_items.ConvertAll(_e => _e.item), _category, _usableOnly);
        }
    }
}

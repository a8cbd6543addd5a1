using Assets.Scripts.UI.Localization;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>
    /// The texts the inventory screen shows for an item: the names of its category and quality, the buff and
    /// help texts of a category and the value line; each is looked up in the localisation by its name.
    /// </summary>
    public static class AssassinInventoryUtils
    {
        /// <summary>The text of the localisation id "{_table}.{_key}".</summary>
        private static string Localize(string _table, object _key)
        {
            return new StringId(_table + "." + _key).GetLocalizedString();
        }

        public static class ClassNameUtils
        {
            public static string GetName(Item.EItemCategory _category)
            {
                return Localize("ItemCategory", _category);
            }

            public static string GetName(Item _item)
            {
                return _item == null ? string.Empty : GetName(_item.category);
            }
        }

        public static class QualityNameUtils
        {
            public static string GetName(Item.EItemQuality _quality)
            {
                return Localize("ItemQuality", _quality);
            }
        }

        public static class DescUtils
        {
            /// <summary>The description of the buff that items of the category give.</summary>
            public static string GetBuffDesc(Item.EItemCategory _category)
            {
                return Localize("ItemBuff", _category);
            }
        }

        public static class HelpUtils
        {
            /// <summary>The help text of the category.</summary>
            public static string GetName(Item.EItemCategory _category)
            {
                return Localize("ItemHelp", _category);
            }
        }

        /// <summary>The descriptions of an item's modifications.</summary>
        public static class ModifierDescUtils
        {
        }

        public static class ValueNameUtils
        {
            /// <summary>The value line of the item: its level.</summary>
            public static string GetValueName(Item _item)
            {
                return _item == null ? string.Empty : _item.level.ToString();
            }
        }
    }
}

/*
 * Holds a shop category's sort integer, name StringId and icon name.
 */
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Utils
{
    public class ShopCategoryDescription
    {
        public int SortId;

        public StringId CategoryNameId;

        public string IconName;
    }
}

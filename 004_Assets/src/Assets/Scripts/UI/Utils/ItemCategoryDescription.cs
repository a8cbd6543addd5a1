/*
 * Holds an item category's icon name and StringIds for its value unit, help text and category
 * name.
 */
using Assets.Scripts.UI.Localization;
using System;

namespace Assets.Scripts.UI.Utils
{
    public class ItemCategoryDescription
    {
        public String IconName;

        public StringId ValueUnitId;

        public StringId HelpTextId;

        public StringId CategoryNameId;
    }
}

/*
 * Links an item quality's color GameID with its name StringId.
 */
using Assets.Scripts.UI.Localization;
using Database;

namespace Assets.Scripts.UI.Utils
{
    public class ItemQualityDescription
    {
        public GameID ColorGUID;

        public StringId NameId;
    }
}

/*
 * Holds the StringId of an era's display name.
 */
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Utils
{
    public class EraDescription
    {
        public StringId NameId;
    }
}

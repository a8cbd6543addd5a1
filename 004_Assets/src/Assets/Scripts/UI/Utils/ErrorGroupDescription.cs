/*
 * Holds the StringId for an error group's description text.
 */
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Utils
{
    public class ErrorGroupDescription
    {
        public StringId DescriptionId;
    }
}

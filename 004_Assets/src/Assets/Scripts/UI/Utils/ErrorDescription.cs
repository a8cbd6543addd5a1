/*
 * Holds the StringId for an error's description text.
 */
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Utils
{
    public class ErrorDescription
    {
        public StringId DescriptionId;
    }
}

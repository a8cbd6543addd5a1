/*
 * Holds heading and description StringIds for one support entry.
 */
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Utils
{
    public class SupportDescription
    {
        public StringId HeadingId;

        public StringId DescriptionId;
    }
}

using AcierProtocol;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Unset NameId is null, since StringId is a reference type.
    /// </summary>
    public class MoodDescription
    {
        public StringId NameId;
    }
}

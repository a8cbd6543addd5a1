/*
 * Keeps static state for mission text: a Regex field and a readonly StringId for the generated
 * mission name.
 */
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using System.Text.RegularExpressions;
using Database;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class MissionExtensions
    {
        private static Regex s_placeholderRemoverRegex;

        private static readonly StringId s_GeneratedMissionName = null;
    }
}

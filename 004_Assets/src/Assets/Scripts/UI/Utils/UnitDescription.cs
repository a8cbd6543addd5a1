/*
 * Maps a stat unit to StringIds for its full and short names.
 */
namespace Assets.Scripts.UI.Utils
{
    using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
    using Assets.Scripts.UI.Localization;

    public class UnitDescription
    {
        public EStatUnit Unit;

        public StringId NameId;

        public StringId NameShortId;
    }
}

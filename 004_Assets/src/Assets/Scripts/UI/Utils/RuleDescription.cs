/*
 * Maps a stat type, used as a rule, to the StringId of its name.
 */
namespace Assets.Scripts.UI.Utils
{
    using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
    using Assets.Scripts.UI.Localization;

    public class RuleDescription
    {
        public EStatType Rule;

        public StringId NameId;
    }
}

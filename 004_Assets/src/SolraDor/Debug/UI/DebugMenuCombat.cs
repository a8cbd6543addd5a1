/*
 * Combat debug menu page with only the three DebugMenuItem overrides.
 */
using Assets.Scripts.Mission.Logic.RuleSystem;

namespace SolraDor.Debug.UI {
    public class DebugMenuCombat : DebugMenuItem {

        public override void OnOpen() {
        }

        public override void OnApply() { }

        public override void OnMenu() { }
    }
}

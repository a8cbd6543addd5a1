/*
 * Logic debug menu page with crowd, stats, optimisation and time multiplier submenus, and toggles
 * for active state machines and buffs. Its Slider helpers clamp the input into range for floats
 * and for ints. The rule-trigger submenu is conditional on UNITY_DEBUG.
 */
using UnityEngine;

using Debug = UnityEngine.Debug;

namespace SolraDor.Debug.UI {
    public class DebugMenuLogic : DebugMenuItem {
        public override void OnMenu() { }

        void Slider(string _title, float _in, out float _out, float _min, float _max) {
            // Mathf.Clamp example: _in 12 with range 0 to 10 gives 10, _in -3 gives 0, and 4 stays
            // 4.
            _out = Mathf.Clamp(_in, _min, _max);
        }

        void Slider(string _title, int _in, out int _out, int _min, int _max) {
            // Integer overload of the same clamp: with range 1 to 5, _in 7 gives 5.
            _out = Mathf.Clamp(_in, _min, _max);
        }

        void Field(string _title, int _value) {
        }

        void Field(string _title, float _value) {
        }

        void OnMenuCrowd() { }

        void OnMenuStats() { }

        public override void OnOpen() {
        }

        public override void OnApply() { }

        void OnMenuOptimization() { }

        void OnMenuTimeMultiplier() { }

        void OnMenuToggleShowActiveStateMachines() { }

        void OnMenuToggleShowActiveBuffs() { }

        /// <summary>
        /// When UNITY_DEBUG is undefined in the calling code's compilation, calls to this method
        /// are removed; the method itself remains.
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_DEBUG")]
        void OnMenuRuleTriggers() { }
    }
}

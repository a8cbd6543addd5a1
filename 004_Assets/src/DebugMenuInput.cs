/*
 * Input debug menu page with submenus for roaming, combat, virtual stick, tap-and-hold, double tap
 * and acrobatics input, alongside the DebugMenuItem overrides.
 */
using SolraDor.Debug.UI;
using SolraDor.Messenger;

using UnityEngine;

public class DebugMenuInput : DebugMenuItem {

    public override void OnMenu() { }

    void OnMenuRoaming() { }

    void OnMenuCombat() { }

    void OnMenuVirtualStick() { }

    void OnMenuTapAndHold() { }

    void OnMenuDoubleTap() { }

    void OnMenuAcrobatics() {
    }

    public override void OnOpen() {
    }

    public override void OnApply() { }
}

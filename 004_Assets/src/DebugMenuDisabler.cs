/*
 * Debug menu page with the three DebugMenuItem overrides, a static lights helper and a lookup of a
 * game object by name.
 */
using SolraDor.Debug.UI;

using UnityEngine;

public class DebugMenuDisabler : DebugMenuItem {

    public override void OnApply() { }

    public override void OnOpen() { }

    public override void OnMenu() { }

    static void KillTheLights() { }

    public void FindAndDisplayGameObject(string _name) { }
}

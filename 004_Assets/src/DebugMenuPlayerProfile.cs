/*
 * Player profile debug menu page. It has header increase buttons, increment and decrement fields,
 * and selectors for assassin, resource, achievement and counter. It also has a static profile task
 * and a profile reset applied by flag.
 */
using AcierProtocol;




using SolraDor.Common;
using SolraDor.Debug.UI;

using UnityEngine;

public class DebugMenuPlayerProfile : DebugMenuItem {

    void Awake() { }

    public override void OnApply() { }

    public override void OnOpen() { }

    public override void OnMenu() { }

    void DrawHeaderIncreaseButtons() { }

    /// <summary>
    /// Takes the value by ref, so a change made here lands in the caller's own variable.
    /// </summary>
    void DrawIncDecField(string _label, ref int _value) { }
    
    void DrawSelectAssassinDropDown() { }

    void DrawResourceSelector() { }

    void DrawAchievementSelector() { }

    void DrawCounterSelector() { }

    void DrawLeftSide() { }

    void Reset() { }

    static void RunProfileTask(object _o) { }

    static void ApplyProfileReset(bool reset) {
    }
}

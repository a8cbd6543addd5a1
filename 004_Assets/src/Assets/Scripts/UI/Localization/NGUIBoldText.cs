/*
 * Wraps a text in NGUI bold tags, for example "Hi" becomes "[b]Hi[/b]".
 */
using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    public class NGUIBoldText : INGUIFormatProvider
    {
        public NGUIBoldText()
        {
        }

        public string Format(string _text)
        {
            return "[b]" + _text + "[/b]";
        }
    }
}

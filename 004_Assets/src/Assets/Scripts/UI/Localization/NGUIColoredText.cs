/*
 * Wraps a text in NGUI colour tags built from a Unity colour.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    public class NGUIColoredText : INGUIFormatProvider
    {
        private readonly Color m_color;

        public NGUIColoredText(Color _color)
        {
            m_color = _color;
        }

        public string Format(string _text)
        {
            // Each 0–1 channel is multiplied by 255 and truncated, and alpha is dropped; for
            // example (1, 0.5, 0) gives "[FF7F00]x[-]".
            return string.Format("[{0:X2}{1:X2}{2:X2}]{3}[-]", (int)(m_color.r * 255f), (int)(m_color.g * 255f), (int)(m_color.b * 255f), _text);
        }
    }
}

using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    public class NGUIColoredText : INGUIFormatProvider
    {
        public NGUIColoredText(Color _color)
        {
        }
    }
}

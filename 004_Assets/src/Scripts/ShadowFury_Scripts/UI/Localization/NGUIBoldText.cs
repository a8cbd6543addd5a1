using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    public class NGUIBoldText : INGUIFormatProvider
    {
        public NGUIBoldText()
        {
        }
    }
}

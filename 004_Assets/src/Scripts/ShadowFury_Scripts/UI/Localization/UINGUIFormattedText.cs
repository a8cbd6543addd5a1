using System;


namespace Assets.Scripts.UI.Localization
{
    public class UINGUIFormattedText : IFormattable
    {
        private readonly object m_text;
        private readonly INGUIFormatProvider[] m_providers;

        public UINGUIFormattedText(object _text, params INGUIFormatProvider[] _providers)
        {
        }
    }
}

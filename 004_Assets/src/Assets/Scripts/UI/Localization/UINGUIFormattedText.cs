/*
 * Lets a value carry NGUI markup through composite formatting: string.Format calls
 * ToString(format, provider), which formats the value and then wraps it with each markup provider.
 */
using System;


namespace Assets.Scripts.UI.Localization
{
    public class UINGUIFormattedText : IFormattable
    {
        private readonly object m_text;
        private readonly INGUIFormatProvider[] m_providers;

        public UINGUIFormattedText(object _text, params INGUIFormatProvider[] _providers)
        {
            m_text = _text;
            m_providers = _providers;
        }

        /// <summary>
        /// The text with each provider's NGUI markup applied in turn.
        /// </summary>
        public string ToString(string _format, IFormatProvider _provider)
        {
            // Other values go through Convert.ToString, which turns null into an empty string.
            string text = m_text is IFormattable ? ((IFormattable)m_text).ToString(_format, _provider) : Convert.ToString(m_text);
            // The last provider ends up outermost, so bold then red gives "[FF0000][b]x[/b][-]".
            foreach (INGUIFormatProvider provider in m_providers)
                text = provider.Format(text);
            return text;
        }
    }
}

using System.Collections.Generic;

namespace Assets.Scripts.UI.Localization
{
    /// <summary>
    /// The parameters of a localised text in order, put in its "{0}", "{1}"... places; an int parameter is
    /// a localisation id and is put in as its text.
    /// </summary>
    public class StringParameterList : StringMapper
    {
        private readonly List<object> m_values = new List<object>();

        public IList<object> Values
        {
            get { return m_values; }
        }

        /// <summary>
        /// Returns the list so adds can be chained, e.g. new StringParameterList().Add(a).Add(b).
        /// </summary>
        public StringParameterList Add(object _value)
        {
            m_values.Add(_value);
            return this;
        }

        /// <summary>The text with the parameters of the lists put in its places, the lists' values one after the other.</summary>
        public static string Format(string _text, params StringMapper[] _lists)
        {
            List<object> values = new List<object>();
            foreach (StringMapper list in _lists)
            {
                // Other mappers, and null entries, add no values.
                StringParameterList parameters = list as StringParameterList;
                if (parameters == null)
                    continue;

                foreach (object value in parameters.m_values)
                    values.Add(value is int ? LocalizationManager.Instance.GetLocalizedString((int)value) : value);
            }

            for (int i = 0; i < values.Count; i++)
                _text = _text.Replace("{" + i + "}", values[i] == null ? string.Empty : values[i].ToString());
            return _text;
        }
    }
}

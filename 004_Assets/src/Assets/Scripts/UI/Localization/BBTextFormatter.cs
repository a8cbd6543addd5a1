/*
 * Custom formatter that renders format arguments with the en-US culture, whatever the current
 * culture is. When it is passed as the provider to string.Format, GetFormat returns this object
 * for ICustomFormatter, so Format is called for each argument. A null argument becomes empty,
 * IFormattable values are formatted with the given format string under en-US, and anything else
 * uses ToString.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Assets.Scripts.UI.Localization {
    public class BBTextFormatter: IFormatProvider, ICustomFormatter {
        static readonly List<Type> s_NumberTypes = new List<Type>() {
            typeof(Int16),
            typeof(Int32),
            typeof(Int64),
            typeof(UInt16),
            typeof(UInt32),
            typeof(UInt64),
            typeof(Single),
            typeof(Double),
            typeof(Decimal),
            typeof(Byte)
        };
        /// <summary>
        /// useUserOverride is false, so local user settings cannot change the separators.
        /// </summary>
        static readonly CultureInfo s_Culture = new CultureInfo("en-US", false);
        static NumberFormatInfo s_nfiPlain;
        static NumberFormatInfo s_nfiStartsWithT;

        public object GetFormat(Type _formatType)
        {
            // Other format types get null, which makes the framework fall back to its defaults.
            return _formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string _format, object _arg, IFormatProvider _formatProvider)
        {
            if (_arg == null)
            {
                return string.Empty;
            }

            IFormattable formattable = _arg as IFormattable;
            if (formattable != null)
            {
                // For example, 1234.5 with "N1" becomes "1,234.5" even when the device's culture
                // uses other separators.
                return formattable.ToString(_format, s_Culture);
            }

            return _arg.ToString();
        }
	}
}

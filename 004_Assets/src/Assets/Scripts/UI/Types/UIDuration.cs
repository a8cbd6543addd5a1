/*
 * Shows a duration, counted in whole seconds, as its largest nonzero unit plus the next smaller
 * unit when that one is nonzero, using short or long localized unit names. Durations are ordered
 * by their seconds.
 */
using Assets.Scripts.UI.Localization;
using SharedBaseLib;
using System;

namespace Assets.Scripts.UI.Types
{
    public sealed partial class UIDuration : IComparable, IFormattable
    {
        private readonly long m_value;
        private readonly bool m_shortFormat;

        static readonly StringId s_DaysLong        = null;
        static readonly StringId s_HoursLong        = new StringId("HOURS_LONG");
        static readonly StringId s_MinuteLong       = new StringId("MINUTE_LONG");
        static readonly StringId s_SecondsLong      = new StringId("SECONDS_LONG");
        static readonly StringId s_DaysShort        = new StringId("DAYS_SHORT");
        static readonly StringId s_HoursShort       = new StringId("HOURS_SHORT");
        static readonly StringId s_MinuteShort      = new StringId("MINUTE_SHORT");
        static readonly StringId s_SecondsShort     = new StringId("SECONDS_SHORT");

        public UIDuration(long _value, bool _shortFormat = false)
        {           
            m_value = _value;
            m_shortFormat = _shortFormat;
        }

        public int CompareTo(object _other)
        {
            UIDuration other = _other as UIDuration;
            // A null or non-UIDuration argument sorts before this one.
            return null == other ? 1 : m_value.CompareTo(other.m_value);
        }

        /// <summary>
        /// The duration in seconds as its two largest units, e.g. "2 HOURS 5 MINUTES".
        /// </summary>
        public string ToString(string _format, IFormatProvider _provider)
        {
            TimeSpan span = TimeSpan.FromSeconds(m_value);
            long[] values = { (long)span.TotalDays, span.Hours, span.Minutes, span.Seconds };
            StringId[] units = m_shortFormat ? new[] { s_DaysShort, s_HoursShort, s_MinuteShort, s_SecondsShort } : new[] { s_DaysLong, s_HoursLong, s_MinuteLong, s_SecondsLong };
            // Example: 7205 seconds give 0 days, 2 hours, 0 minutes and 5 seconds, so first is 1;
            // the text stops at the hours, because the zero minutes are not shown and the seconds
            // are never reached.
            int first = Array.FindIndex(values, _v => _v > 0) & 3; // -1 (all zero) gives seconds
            // The long days unit is null, so the long format prints a literal "d"; for example,
            // 90061 seconds give "1 d 1" followed by the localized hours text.
            string text = values[first] + " " + (null == units[first] ? "d" : units[first].GetLocalizedString());
            if (first < 3 && values[first + 1] > 0)
                text += " " + values[first + 1] + " " + units[first + 1].GetLocalizedString();
            return text;
        }
    }
}

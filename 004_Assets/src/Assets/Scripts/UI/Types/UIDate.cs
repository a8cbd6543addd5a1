/*
 * Formats a DateTime for display as a date, a time or both. The time uses 24-hour form, or in AmPm
 * form 12-hour form followed by the localized am or pm text.
 */
using Assets.Scripts.UI.Localization;
using SharedBaseLib;
using System;

namespace Assets.Scripts.UI.Types
{
    public partial class UIDate : IFormattable
    {
        public enum EDisplayType
        {
            Date,
            Time,
            DateTime
        }

        public enum ETimeFormat
        {
            Normal,
            AmPm
        }

        private static readonly StringId s_yesterday = new StringId("YESTERDAY");
        private static readonly StringId s_today     = null;
        private static readonly StringId s_tomorrow  = new StringId("TOMORROW");
        private static readonly StringId s_date      = new StringId("DATE_NORMAL");
        private static readonly StringId s_am        = new StringId("STR_GLOBAL_TIME_AM");
        private static readonly StringId s_pm        = new StringId("STR_GLOBAL_TIME_PM");
        private static readonly StringId s_time      = new StringId("TIME");
        private static readonly StringId s_dateTime  = new StringId("DATE_TIME");

        private readonly EDisplayType m_displayType;
        private readonly ETimeFormat m_timeFormat;

        private readonly DateTime m_time;

        /// <summary>
        /// The display type and time form are fixed at construction; _format defaults to Normal,
        /// the 24-hour form.
        /// </summary>
        public UIDate(DateTime _time, EDisplayType _displayType, ETimeFormat _format = ETimeFormat.Normal)
        {     
            m_time = _time;
            m_displayType = _displayType;
            m_timeFormat = _format;
        }

        /// <summary>
        /// The date as "yyyy-MM-dd", the time as "HH:mm" (or "h:mm" with am/pm), or both.
        /// </summary>
        public string ToString(string _format, IFormatProvider _provider)
        {
            // The layouts are fixed whatever _format says, and only the provider shapes the text.
            // Hours 0 to 11 take the am text, so 13:05 in AmPm form prints as "1:05" followed by
            // the pm text.
            string time = m_timeFormat == ETimeFormat.AmPm ? m_time.ToString("h:mm", _provider) + " " + (m_time.Hour < 12 ? s_am : s_pm).GetLocalizedString() : m_time.ToString("HH:mm", _provider);
            string date = m_time.ToString("yyyy-MM-dd", _provider);
            // DateTime puts the date first, then a space and the time.
            return m_displayType == EDisplayType.Date ? date : m_displayType == EDisplayType.Time ? time : date + " " + time;
        }
    }
}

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

        public UIDate(DateTime _time, EDisplayType _displayType, ETimeFormat _format = ETimeFormat.Normal)
        {     
        }
    }
}

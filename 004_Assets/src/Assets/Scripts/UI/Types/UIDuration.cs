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
        }
    }
}

/*
 * Formats a stat value for rule texts according to its unit. Chances and factors become whole
 * percentages; meters, seconds and speeds keep at most one decimal; degrees are whole; other units
 * are shown bare. The stat type and collection are kept alongside the value.
 */
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.UI.Localization;
using SharedBaseLib;
using System;

namespace Assets.Scripts.UI.Types
{
    public partial class UIRule : IFormattable
    {
        private readonly float m_value;
        private readonly EStatType m_statType;
        private readonly EStatUnit m_statUnit;
        private readonly IReadonlyStatValueCollection m_stats;

        protected UIRule(float _value, EStatType _statType, EStatUnit _statUnit, IReadonlyStatValueCollection _stats)
        {     
            m_value = _value;
            m_statType = _statType;
            m_statUnit = _statUnit;
            m_stats = _stats;
        }

        /// <summary>
        /// Convert.ToSingle returns 0 for a null ValueObject and throws when it cannot be turned
        /// into a number.
        /// </summary>
        public UIRule(IReadonlyStatValueBase _statValue, IReadonlyStatValueCollection _stats)
            : this(Convert.ToSingle(_statValue.ValueObject), _statValue.StatType, _statValue.Unit, _stats )
        {
        }

        public UIRule(float _value, EStatType _statType, EStatUnit _statUnit)
            : this(_value, _statType, _statUnit, null)
        {
        }

        /// <summary> The value as the rule texts show it: chances and factors as percentages, with the unit's sign. </summary>
        public string ToString(string _format, IFormatProvider _formatProvider)
        {
            switch (m_statUnit)
            {
                case EStatUnit.Chance:
                case EStatUnit.Factor:
                    // Example: 0.25 gives "25%" and 0.333 gives "33%"; a caller's format replaces
                    // only the "0", and the % sign stays.
                    return (m_value * 100.0f).ToString(_format ?? "0", _formatProvider) + "%";
                case EStatUnit.Meters:
                    // "0.#" keeps at most one decimal, so 12.34 prints as "12.3m" and 12 as "12m".
                    return m_value.ToString(_format ?? "0.#", _formatProvider) + "m";
                case EStatUnit.Seconds:
                    return m_value.ToString(_format ?? "0.#", _formatProvider) + "s";
                case EStatUnit.Degree:
                    return m_value.ToString(_format ?? "0", _formatProvider) + "°";
                case EStatUnit.MetersPerSecond:
                    return m_value.ToString(_format ?? "0.#", _formatProvider) + "m/s";
                default:
                    return m_value.ToString(_format ?? "0.#", _formatProvider);
            }
        }

        public override string ToString()
        {
            // Invariant culture is used, so the decimal mark is always a dot.
            return ToString(null, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the same rule as the two-argument constructor.
        /// </summary>
        public UIRule(IReadonlyStatValueBase _statValue, IReadonlyStatValueCollection _stats, int _hirelingLevel)
            : this(Convert.ToSingle(_statValue.ValueObject), _statValue.StatType, _statValue.Unit, _stats)
        {
        }
    }
}

using System;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// Stat reads and writes keyed by a stat type enum that stands for an <see cref="EStatType"/> (such as <see cref="EStatType_Base"/>).
    /// </summary>
    public static class DefinitionStatsExtensions
    {
        /// <summary>
        /// Reads the stat when the collection has it; false (and the default value) when it has not.
        /// </summary>
        public static bool TryGetRead<TValue, TStatType>(this IReadonlyStatValueCollection _collection, TStatType _statType, out TValue _value)
            where TValue : struct
            where TStatType : struct, Enum
        {
            EStatType statType = ToStatType(_statType);
            IReadonlyStatValue<TValue> statValue = _collection.HasStat(statType) ? _collection.GetReadonlyStatValueBase(statType) as IReadonlyStatValue<TValue> : null;
            if (statValue == null)
            {
                _value = default(TValue);
                return false;
            }
            _value = statValue.Value;
            return true;
        }

        /// <summary>
        /// Writes the stat of the definition's collection.
        /// </summary>
        public static void Modify<TValue, TStatType>(this StatValueCollection _collection, TStatType _statType, TValue _value, DataWithStats.DefinitionWithStats _definition)
            where TValue : struct
            where TStatType : struct, Enum
        {
            _collection.Set<TValue>(ToStatType(_statType), _value);
        }

        public static EStatType ToStatType<TStatType>(TStatType _statType)
            where TStatType : struct, Enum
        {
            return (EStatType)Convert.ToInt32(_statType);
        }
    }
}

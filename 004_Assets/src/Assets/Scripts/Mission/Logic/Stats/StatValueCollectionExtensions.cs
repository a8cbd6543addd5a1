namespace Assets.Scripts.Mission.Logic.Stats
{
    /// <summary>
    /// Typed reads and writes of a stat value collection's values.
    /// </summary>
    public static class StatValueCollectionExtensions
    {
        public static T GetValue<T>(this IStatValueCollection _stats, StatTypes.EStatType _statType) where T : struct
        {
            return ((IReadonlyStatValue<T>)_stats.GetStatValueBase(_statType)).Value;
        }

        public static void SetValue<T>(this IStatValueCollection _stats, StatTypes.EStatType _statType, T _value) where T : struct
        {
            _stats.GetStatValueBase(_statType).ValueObject = _value;
        }
    }
}

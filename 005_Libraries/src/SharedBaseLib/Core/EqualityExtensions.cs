using System.Collections.Generic;

namespace SharedBaseLib.Core
{
    /// <summary>
    /// Comparisons of a value against several candidates.
    /// </summary>
    public static class EqualityExtensions
    {
        /// <summary>
        /// Whether the value equals one of the candidates.
        /// </summary>
        public static bool IsOneOf<T>(this T _value, params T[] _candidates)
        {
            // No candidates at all gives false.
            foreach (T candidate in _candidates)
            {
                // The default comparer uses IEquatable<T> when T has it, otherwise Equals; two
                // nulls count as equal.
                if (EqualityComparer<T>.Default.Equals(_value, candidate))
                {
                    return true;
                }
            }
            return false;
        }
    }
}

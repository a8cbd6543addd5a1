using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedBaseLib.Core
{
    /// <summary>
    /// Picks from sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        private static readonly Random s_random = new Random();

        /// <summary>
        /// An element of the sequence picked at random; the default value when it is empty.
        /// </summary>
        public static T RandomOrDefault<T>(this IEnumerable<T> _items)
        {
            // A list is indexed directly; any other sequence is copied once, so it is enumerated
            // only once.
            IList<T> list = _items as IList<T> ?? _items.ToList();
            if (list.Count == 0)
            {
                return default(T);
            }
            // System.Random is not thread-safe, so every call shares the one instance under a
            // lock.
            lock (s_random)
            {
                return list[s_random.Next(list.Count)];
            }
        }
    }
}

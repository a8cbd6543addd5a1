namespace SharedBaseLib.Core
{
    /// <summary>
    /// Changes and reads of the BB collections that lock the collection, for collections shared with loading threads.
    /// </summary>
    public static class BBThreadSafeExtensions
    {
        /// <summary>
        /// Adds the item unless the list holds it already; false when it did.
        /// </summary>
        public static bool ThreadSafeTryAdd<T>(this BBList<T> _list, T _item)
        {
            // Locks the list object itself, so any other access to the list must lock the same
            // object to be covered.
            lock (_list)
            {
                // The check and the add happen under one lock, so two threads cannot both add the
                // same item.
                if (_list.Contains(_item))
                {
                    return false;
                }
                _list.Add(_item);
                return true;
            }
        }

        public static bool ThreadSafeRemove<T>(this BBList<T> _list, T _item)
        {
            lock (_list)
            {
                return _list.Remove(_item);
            }
        }

        public static void ThreadSafeClear<T>(this BBList<T> _list)
        {
            lock (_list)
            {
                _list.Clear();
            }
        }

        /// <summary>
        /// Adds the entry unless the key is taken; false when it is.
        /// </summary>
        public static bool ThreadSafeTryAdd<TKey, TValue>(this BBDictionary<TKey, TValue> _dictionary, TKey _key, TValue _value)
        {
            lock (_dictionary)
            {
                // A key already present keeps its existing value.
                return _dictionary.TryAdd(_key, _value);
            }
        }

        public static bool ThreadSafeRemove<TKey, TValue>(this BBDictionary<TKey, TValue> _dictionary, TKey _key)
        {
            lock (_dictionary)
            {
                return _dictionary.Remove(_key);
            }
        }

        public static void ThreadSafeClear<TKey, TValue>(this BBDictionary<TKey, TValue> _dictionary)
        {
            lock (_dictionary)
            {
                _dictionary.Clear();
            }
        }

        /// <summary>
        /// Member calls on a BBDictionary resolve to its own TryGetRead, so this runs only when
        /// called as BBThreadSafeExtensions.TryGetRead(dictionary, key, out value).
        /// </summary>
        public static bool TryGetRead<TKey, TValue>(this BBDictionary<TKey, TValue> _dictionary, TKey _key, out TValue _value)
        {
            lock (_dictionary)
            {
                return _dictionary.TryGetValue(_key, out _value);
            }
        }
    }
}

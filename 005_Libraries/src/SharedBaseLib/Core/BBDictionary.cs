using System.Collections.Generic;

namespace SharedBaseLib.Core
{
    /// <summary>
    /// The game's dictionary: a Dictionary with the look-ups its callers use.
    /// </summary>
    public class BBDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public delegate void RefAction(ref TValue _value);

        public BBDictionary()
        {
        }

        public BBDictionary(IDictionary<TKey, TValue> _other) : base(_other)
        {
        }

        public BBDictionary(int _capacity) : base(_capacity)
        {
        }

        public BBDictionary(IEqualityComparer<TKey> _comparer) : base(_comparer)
        {
        }

        /// <summary>
        /// The value stored under the key, or _default when there is none.
        /// </summary>
        public TValue Get(TKey _key, TValue _default)
        {
            TValue value;
            // An absent key never throws here, unlike the indexer.
            return TryGetValue(_key, out value) ? value : _default;
        }

        /// <summary>
        /// The value stored under the key, or the type's default when there is none.
        /// </summary>
        public TValue GetDefault(TKey _key)
        {
            return Get(_key, default(TValue));
        }

        /// <summary>
        /// Stores the value under the key, replacing any value there.
        /// </summary>
        public void Set(TKey _key, TValue _value)
        {
            this[_key] = _value;
        }

        /// <summary>
        /// Takes no lock; member calls on a BBDictionary bind here, not to the extension of the
        /// same name in BBThreadSafeExtensions.
        /// </summary>
        public bool TryGetRead(TKey _key, out TValue _value)
        {
            return TryGetValue(_key, out _value);
        }

        /// <summary>
        /// Calls the action on each value; what it writes to the value is stored back.
        /// </summary>
        public void ForEach(RefAction _action)
        {
            // Keys are copied first, because writing through the indexer would invalidate an
            // enumerator over Keys.
            foreach (TKey key in new List<TKey>(Keys))
            {
                TValue value = this[key];
                _action(ref value);
                this[key] = value;
            }
        }
    }
}

/*
 * Maps each key to a set of values, and creates the empty set for a key the first time that key is
 * looked up, by the indexer or by Add.
 */
using System.Collections.Generic;

namespace Database {
    public class MultiMap<TKey, TValue> {
        private Dictionary<TKey, HashSet<TValue>> m_dictionary = new Dictionary<TKey, HashSet<TValue>>();

        public HashSet<TValue> this[TKey _key] {
            get {
                if (!m_dictionary.ContainsKey(_key)) {
                    m_dictionary.Add(_key, new HashSet<TValue>());
                }
                return m_dictionary[_key];
            }
        }

        public void Add(TKey _key, TValue _value) {
            // Adding a value already in the key's set changes nothing, because HashSet ignores
            // duplicates.
            this[_key].Add(_value);
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;

namespace SharedBaseLib.Core
{
    /// <summary>
    /// Entries kept in key order by the given comparison. Several entries may share a key: a
    /// new one goes after those already there, so equal keys keep the order they were added in.
    /// </summary>
    public class BBSortedList<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private readonly List<KeyValuePair<TKey, TValue>> m_entries = new List<KeyValuePair<TKey, TValue>>();
        private readonly Comparison<TKey> m_comparison;

        public BBSortedList(Comparison<TKey> _comparison)
        {
            m_comparison = _comparison;
        }

        public int Count
        {
            get { return m_entries.Count; }
        }

        public void Add(TKey _key, TValue _value)
        {
            int index = m_entries.Count;
            // Walks back only past strictly greater keys, so a new equal key lands after the old
            // ones: keys 1,2,5 plus 2 gives 1,2,2,5. Adding in key order costs no steps, adding in
            // reverse order a step for each entry.
            while (index > 0 && m_comparison(m_entries[index - 1].Key, _key) > 0)
            {
                index--;
            }
            m_entries.Insert(index, new KeyValuePair<TKey, TValue>(_key, _value));
        }

        public KeyValuePair<TKey, TValue> FirstEntry()
        {
            // Throws ArgumentOutOfRangeException when the list is empty.
            return m_entries[0];
        }

        public void RemoveAt(int _index)
        {
            m_entries.RemoveAt(_index);
        }

        public void Clear()
        {
            m_entries.Clear();
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return m_entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

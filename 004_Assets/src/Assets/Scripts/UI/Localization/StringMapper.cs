/*
 * Holds objects under unsigned integer keys; enumerating the mapper walks the entries of that
 * single dictionary.
 */
using System.Collections;
using System.Collections.Generic;

using SharedBaseLib.Core;

namespace Assets.Scripts.UI.Localization
{
    public class StringMapper : IEnumerable
    {
        /// <summary>
        /// Created empty with the mapper and never replaced, so every enumerator comes from this
        /// same instance.
        /// </summary>
        private readonly BBDictionary<uint, object> m_dict = new BBDictionary<uint, object>();
        public StringMapper()
        {
        }

        public void Append(StringMapper _other)
        {
        }

        public void Add(KeyValuePair<string, object> item)
        {
        }

        public void Clear()
        {
        }

        public void Add(string key, object value)
        {
        }

        public IEnumerator GetEnumerator()
        {
            return m_dict.GetEnumerator();
        }

        public object this[string key]
        {
            set { }
        }
    }

}

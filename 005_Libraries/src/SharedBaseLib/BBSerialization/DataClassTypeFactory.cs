using System;
using System.Linq;
using SharedBaseLib.Core;
using Database;
using SolraDor.Utils;

namespace SharedBaseLib.BBSerialization
{
    /// <summary>
    /// Numbers the database entry classes (every <see cref="DBEntry"/> class, in name order) and finds them by number or name.
    /// </summary>
    public class DataClassTypeFactory : Singleton<DataClassTypeFactory>
    {
        private readonly Type[] m_types;
        private readonly BBDictionary<string, ushort> m_classTypes = new BBDictionary<string, ushort>();

        public DataClassTypeFactory()
        {
            // Ordinal order on full names gives the same numbering on every culture; adding or
            // removing a class shifts the numbers of those sorted after it.
            m_types = typeof(DBEntry).Assembly.GetTypes()
                .Where(_t => typeof(DBEntry).IsAssignableFrom(_t) && !_t.IsAbstract)
                .OrderBy(_t => _t.FullName, StringComparer.Ordinal).ToArray();
            for (int i = 0; i < m_types.Length; ++i)
            {
                // Keyed by short name, so two classes sharing a name in different namespaces keep
                // only the later number.
                m_classTypes[m_types[i].Name] = (ushort)i;
            }
        }

        public Type this[ushort _classType]
        {
            // A number outside the table throws IndexOutOfRangeException.
            get { return m_types[_classType]; }
        }

        /// <summary>The number of the class with this name; false for an unknown class.</summary>
        public bool TryGetClassType(string _name, out ushort _classType)
        {
            // A null name is looked up as the empty string, because Dictionary throws on a null
            // key.
            return m_classTypes.TryGetValue(_name ?? string.Empty, out _classType);
        }
    }
}

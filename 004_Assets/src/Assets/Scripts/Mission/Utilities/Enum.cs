/*
 * Represents an enum whose values are names registered at run time. Each value is an index into a
 * name table that Capsule holds once per T, shared by all Enum<T> values. Index 0 is "Invalid" and
 * is also the default, so default(Enum<T>) prints as "Invalid". EnumInfos looks names up through
 * T's lookup names and registers unknown ones with the next index.
 */
using System;
using System.Collections.ObjectModel;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Utilities
{
    public partial struct Enum<T> : IEnum
        where T : IEnumDefinition, new()
    {
        public const string InvalidName = "Invalid";
        public static readonly Enum<T> Invalid;

        private readonly int m_Index;

        public Enum(int _index)
        {
            m_Index = _index;
        }

        public Enum(string _name)
        {
            // Any non-empty name yields a valid index, because unknown names are registered on the
            // spot; null or empty gives 0.
            m_Index = Capsule.EnumInfos.Index(_name);
        }

        static Enum()
        {
            
        }

        public IEnumInfos Type { get { return Capsule.EnumInfos; } }

        /// <summary>
        /// The value's name.
        /// </summary>
        public override string ToString()
        {
            // An index outside the table, such as 99 with five names registered or any negative
            // value, prints as "Invalid".
            return m_Index >= 0 && m_Index < Capsule.m_Names.Count ? Capsule.m_Names[m_Index] : InvalidName;
        }

        public IEnum Make(int _index)
        {
            return new Enum<T>(_index);
        }

        public IEnum Make(string _name)
        {
            return new Enum<T>(_name);
        }

        private partial class EnumInfos : IEnumInfos
        {
            public ReadOnlyCollection<string> Values { get { return Capsule.Names; } }

            public int Count { get { return Capsule.m_Names.Count; } }

            /// <summary>
            /// The index of the name: of the first of its lookup names (the definition's) that is known; a name none of
            /// whose lookup names is known yet is registered with the next index.
            /// </summary>
            public int Index(string _name)
            {
                int index;
                if (string.IsNullOrEmpty(_name))
                {
                    return Invalid.m_Index;
                }
                string lookupName = null;
                // The definition yields one lookup name per attempt until it returns false, and
                // the first one already in the table wins.
                for (int attempt = 0; Capsule.m_EnumDefinition.GetLookupName(_name, attempt, ref lookupName); ++attempt)
                {
                    if (Capsule.m_Indices.TryGetValue(lookupName, out index))
                    {
                        return index;
                    }
                }
                lock (Capsule.m_Names)
                {
                    // The name is checked again under the lock, so two threads registering the
                    // same name get one index; the table stores _name itself, not a lookup name.
                    // Example: with [Invalid, Red], an unmatched "Blue" becomes index 2.
                    if (!Capsule.m_Indices.TryGetValue(_name, out index))
                    {
                        index = Capsule.m_Names.Count;
                        Capsule.m_Names.Add(_name);
                        Capsule.m_Indices.Add(_name, index);
                    }
                }
                return index;
            }
        }

        private static class Capsule
        {
            public static readonly ReadOnlyCollection<string> Names;
            public static readonly BBList<string> m_Names;
            public static readonly BBDictionary<string, int> m_Indices;
            public static readonly T m_EnumDefinition;
            public static readonly EnumInfos EnumInfos;            

            /// <summary>
            /// The names start with the invalid one (index 0, the default value); the others are registered as they are met.
            /// </summary>
            static Capsule()
            {
                // Runs once per T, on first use of Capsule, and creates the definition and the
                // "Invalid" entry at index 0.
                m_EnumDefinition = new T();
                m_Names = new BBList<string>();
                m_Indices = new BBDictionary<string, int>();
                m_Names.Add(InvalidName);
                m_Indices.Add(InvalidName, 0);
                Names = new ReadOnlyCollection<string>(m_Names);
                EnumInfos = new EnumInfos();
            }
        }
    }
}

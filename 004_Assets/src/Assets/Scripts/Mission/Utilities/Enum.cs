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
            m_Index = Capsule.EnumInfos.Index(_name);
        }

        static Enum()
        {
            
        }

        public IEnumInfos Type { get { return Capsule.EnumInfos; } }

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

            public int Index(string _name)
            {
                int index;
                return Capsule.m_Indices.TryGetValue(_name, out index) ? index : Invalid.m_Index;
            }
        }

        private static class Capsule
        {
            public static readonly ReadOnlyCollection<string> Names;
            public static readonly BBList<string> m_Names;
            public static readonly BBDictionary<string, int> m_Indices;
            public static readonly T m_EnumDefinition;
            public static readonly EnumInfos EnumInfos;            
        }
    }
}

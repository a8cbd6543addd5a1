using System;
using System.Collections.Generic;
using System.Globalization;

namespace SharedBaseLib.Serialization
{
    /// <summary>
    /// Base of the serializers that read or write <see cref="IDataSerializable"/> data.
    /// Values are named sections of the current section; a value serialized without a name is the next
    /// section in order.
    /// </summary>
    public abstract class DataSerializerBase
    {
        /// <summary>
        /// A separate type from the namespace-level EMode.
        /// </summary>
        public enum EMode
        {
            Read,
            Write
        }

        /// <summary>
        /// True when this serializer reads data into the objects, false when it writes them out.
        /// </summary>
        public abstract bool IsReader { get; }

        /// <summary>
        /// Enters the named section (the next one when no name is given); returns true when it is missing.
        /// Every enter is closed by <see cref="SerializeExit"/>.
        /// </summary>
        public abstract bool SerializeEnter(string _name);

        public abstract void SerializeExit(string _name);

        /// <summary>The text of the named value of the current section (the next one when no name is given), null when missing.</summary>
        protected abstract string ReadText(string _name);

        /// <summary>The number of sections in the current section.</summary>
        protected abstract int CountSections();

        /// <summary>A parameter (attribute) of the current section, or the default when missing.</summary>
        public abstract T OptParam<T>(string _name, T _default);

        public void Serialize<T>(ref T _value, string _name = null)
        {
            // Serializable types read themselves under the name instead of taking a text value.
            if (typeof(IDataSerializable).IsAssignableFrom(typeof(T)))
            {
                if (_value == null)
                {
                    // Non-public parameterless constructors are allowed; a type with none throws.
                    _value = (T)Activator.CreateInstance(typeof(T), true);
                }
                ((IDataSerializable)_value).Serialize(_name, this);
                return;
            }
            // Missing text leaves the value as it was.
            string text = ReadText(_name);
            if (text != null)
            {
                _value = (T)FromText(typeof(T), text);
            }
        }

        /// <summary>
        /// The same as Serialize; the width is not used here.
        /// </summary>
        public void Serialize32<T>(ref T _value, string _name = null)
        {
            Serialize(ref _value, _name);
        }

        public void Use<T>(string _name, ref T _value)
        {
            Serialize(ref _value, _name);
        }

        /// <summary>Serializes a reference to another entry; the value stays as it is when the data does not give it.</summary>
        public void SerializeDefSafe<T>(ref T _value, string _name)
        {
            Serialize(ref _value, _name);
        }

        /// <summary>Serializes a reference to another entry (its id); null when the value is missing.</summary>
        public void SerializeDef<T>(ref T? _value, string _name) where T : struct
        {
            string text = ReadText(_name);
            // Unlike SerializeDefSafe, missing text overwrites the value with null.
            _value = text == null ? (T?)null : (T)FromText(typeof(T), text);
        }

        /// <summary>Serializes a color written "r g b [a]" (0 to 1); the color stays as it is when the value is missing.</summary>
        public UnityEngine.Color SerializeColor(UnityEngine.Color _value, string _name)
        {
            string text = ReadText(_name);
            if (text == null)
            {
                return _value;
            }
            // Example: "1 0.5 0" gives (1, 0.5, 0, 1). Fewer than three items throws.
            float[] c = (float[])FromText(typeof(float[]), text);
            return new UnityEngine.Color(c[0], c[1], c[2], c.Length > 3 ? c[3] : 1f);
        }

        public T Deserialize<T>(T _default, params string[] _path)
        {
            // Enters every path element but the last, which is the value's name. Example: ("A",
            // "B", "C") enters A and B, reads C, then leaves B and A. An empty path reads the next
            // unnamed value.
            for (int i = 0; i < _path.Length - 1; ++i)
            {
                // The result is not checked: a missing section makes the reads miss, so the
                // default comes back.
                SerializeEnter(_path[i]);
            }
            T value = _default;
            Serialize(ref value, _path.Length > 0 ? _path[_path.Length - 1] : null);
            for (int i = _path.Length - 2; i >= 0; --i)
            {
                SerializeExit(_path[i]);
            }
            return value;
        }

        public string Value(string _name)
        {
            return ReadText(_name);
        }

        public void SerializeList<T>(ref List<T> _list, string _name = null)
        {
            if (_list == null)
            {
                _list = new List<T>();
            }
            // Cleared even when the section is missing, so a missing section gives an empty list.
            _list.Clear();
            if (!SerializeEnter(_name))
            {
                // The count is taken once. Each item is read unnamed and uses up the next child in
                // order.
                int count = CountSections();
                for (int i = 0; i < count; ++i)
                {
                    T item = default(T);
                    Serialize(ref item);
                    _list.Add(item);
                }
            }
            // Runs whether or not the section was found, to pop what the enter pushed.
            SerializeExit(_name);
        }

        /// <summary>
        /// A named section of the serializer: <see cref="SaveIndent"/> enters the section last asked for with
        /// <see cref="GetData"/>, <see cref="DownIndent"/> leaves it.
        /// </summary>
        public class DataSerializationDescriptor
        {
            private readonly DataSerializerBase m_serializer;
            private readonly string m_name;

            internal DataSerializationDescriptor(DataSerializerBase _serializer, string _name)
            {
                m_serializer = _serializer;
                m_name = _name;
            }

            public DataSerializerBase Serializer
            {
                get { return m_serializer; }
            }

            public string Name
            {
                get { return m_name; }
            }

            /// <summary>The section read as a number.</summary>
            public DataSerializationDescriptor Float64
            {
                // Returns the same descriptor, so it can be chained as Float64.S32.
                get { return this; }
            }

            /// <summary>The value of the section as a 32-bit integer; 0 when it is missing.</summary>
            public int S32
            {
                get
                {
                    string text = m_serializer.ReadText(m_name);
                    // The text is parsed as a double and cut toward zero: "3.9" gives 3 and "-2.5"
                    // gives -2.
                    return text == null ? 0 : (int)Convert.ToDouble(text, CultureInfo.InvariantCulture);
                }
            }

            /// <summary>Leaves the section entered by the last <see cref="SaveIndent"/>.</summary>
            public void DownIndent()
            {
                m_serializer.RestoreIndent();
            }
        }

        private readonly Stack<string> m_indents = new Stack<string>();
        /// <summary>
        /// Set by GetData and used up by the next SaveIndent.
        /// </summary>
        private string m_pendingSection;

        /// <summary>The name of the next section of the current section, null when there is none.</summary>
        protected virtual string NextSectionName()
        {
            return null;
        }

        public string GetName()
        {
            return NextSectionName();
        }

        public DataSerializationDescriptor GetData(string _name)
        {
            m_pendingSection = _name;
            return new DataSerializationDescriptor(this, _name);
        }

        /// <summary>Enters the section last asked for with <see cref="GetData"/>.</summary>
        public void SaveIndent()
        {
            string name = m_pendingSection;
            // Cleared so that a second SaveIndent without GetData enters the next unnamed section.
            m_pendingSection = null;
            SerializeEnter(name);
            // Pushed even when the section is missing, so each DownIndent pairs with one
            // SaveIndent.
            m_indents.Push(name);
        }

        private void RestoreIndent()
        {
            // An extra DownIndent does nothing.
            if (m_indents.Count > 0)
            {
                SerializeExit(m_indents.Pop());
            }
        }

        /// <summary>The number of sections in the named section of the current one, or in the current one when it has no such section.</summary>
        public int GetCount(string _name)
        {
            bool missing = SerializeEnter(_name);
            int count = missing ? 0 : CountSections();
            SerializeExit(_name);
            // The exit has already popped the entered section, so the fallback counts the current
            // section.
            return missing ? CountSections() : count;
        }

        public bool ContainsData(string _name)
        {
            bool missing = SerializeEnter(_name);
            SerializeExit(_name);
            // True when the section exists; otherwise the current section is asked for a value of
            // that name.
            return !missing || ReadText(_name) != null;
        }

        /// <summary>True when the next section is the named one.</summary>
        public bool SerializeCheckSM(string _name)
        {
            // Does not use up the section. A null name matches when no section is left.
            return NextSectionName() == _name;
        }

        /// <summary>
        /// Returns this serializer; the name is not used.
        /// </summary>
        public DataSerializerBase GetDescriptor(string _name)
        {
            return this;
        }

        /// <summary>Reads the named value; the value given is kept when it is missing.</summary>
        public T Serialize<T>(string _name, T _value)
        {
            T value = _value;
            Serialize(ref value, _name);
            return value;
        }

        protected static object FromText(Type _type, string _text)
        {
            if (_type.IsEnum)
            {
                // Case-insensitive. Numeric text is accepted as well.
                return Enum.Parse(_type, _text, true);
            }
            if (_type == typeof(string))
            {
                return _text;
            }
            if (_type.IsArray)
            {
                // its items, separated by spaces or commas
                string[] items = _text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Example: "1, 2 3" gives three items. Empty text gives an empty array.
                Array array = Array.CreateInstance(_type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; ++i)
                {
                    array.SetValue(FromText(_type.GetElementType(), items[i]), i);
                }
                return array;
            }
            if (typeof(IConvertible).IsAssignableFrom(_type))
            {
                // The invariant culture always reads "1.5" with a dot.
                return Convert.ChangeType(_text, _type, CultureInfo.InvariantCulture);
            }
            // Any other type needs a constructor that takes one string.
            return Activator.CreateInstance(_type, _text);
        }
    }
}

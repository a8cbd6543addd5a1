using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SharedBaseLib.BBSerialization;

namespace SharedBaseLib.Serialization
{
    /// <summary>
    /// Reads data files: an XML document whose root holds the entries, one element each, with the entry's
    /// class in its "Class" attribute and its key data ("GameID", ...) as attributes; the entry's values
    /// are its child elements, named as the entry serializes them.
    /// </summary>
    public class DataSerializer : DataSerializerBase
    {
        /// <summary>
        /// An element, plus the index of the next unnamed child to read. A null element stands for
        /// a missing section, and every read inside it finds nothing.
        /// </summary>
        private class Section
        {
            public XElement Element;
            public int Cursor;
        }

        private readonly Stack<Section> m_sections = new Stack<Section>();

        public DataSerializer(XElement _element)
        {
            // The given element is the bottom section, and balanced enter and exit calls never pop
            // it.
            m_sections.Push(new Section { Element = _element });
        }

        /// <summary>A reader of the entry the data reader is at.</summary>
        public DataSerializer(EMode _mode, IDataReader _reader)
            : this(((XmlDataReader)_reader).Entry)
        {
        }

        public override bool IsReader
        {
            get { return true; }
        }

        /// <summary>Opens the data file and hands its reader to the delegate.</summary>
        public static void Read(string _path, Action<IDataReader> _read)
        {
            // The root's children are the entries. The reader is disposed after the delegate
            // returns.
            using (XmlDataReader reader = new XmlDataReader(XDocument.Load(_path).Root))
            {
                _read(reader);
            }
        }

        /// <summary>Reads the class of the entry the reader is at; false past the last entry.</summary>
        public static bool ReadClassType(IDataReader _reader, out ushort _classType)
        {
            XElement entry = ((XmlDataReader)_reader).Entry;
            _classType = 0;
            // A missing or unknown Class gives false, with the class type left at 0.
            return entry != null && DataClassTypeFactory.Instance.TryGetClassType((string)entry.Attribute("Class"), out _classType);
        }

        /// <summary>Reads a key datum ("Definitions.GameID" is the "GameID" attribute) of the entry the reader is at.</summary>
        public static bool ReadData<T>(IDataReader _reader, string _name, out T _value)
        {
            XElement entry = ((XmlDataReader)_reader).Entry;
            // With no dot, LastIndexOf gives -1 and the whole name is used.
            XAttribute attribute = entry == null ? null : entry.Attribute(_name.Substring(_name.LastIndexOf('.') + 1));
            _value = default(T);
            if (attribute == null)
            {
                return false;
            }
            _value = (T)FromText(typeof(T), attribute.Value);
            return true;
        }

        /// <summary>Serializes the entry the reader is at and moves the reader past it.</summary>
        public static void ReadEntry(IDataReader _reader, Action<DataSerializerBase> _serialize)
        {
            _serialize(new DataSerializer(((XmlDataReader)_reader).Entry));
            // XmlDataReader always steps one position per entry.
            _reader.Position += _reader.ReadInt32USE();
        }

        public override bool SerializeEnter(string _name)
        {
            XElement child = Find(_name);
            // Pushed even when missing, so SerializeExit always has a section to pop.
            m_sections.Push(new Section { Element = child });
            return child == null;
        }

        public override void SerializeExit(string _name)
        {
            m_sections.Pop();
        }

        protected override string ReadText(string _name)
        {
            // A child element of that name wins over an attribute. An unnamed read uses up the
            // next child.
            XElement child = Find(_name);
            if (child != null)
            {
                return child.Value;
            }
            XElement current = m_sections.Peek().Element;
            // An unnamed read with no child left gives null.
            return _name == null || current == null ? null : (string)current.Attribute(_name);
        }

        protected override int CountSections()
        {
            XElement current = m_sections.Peek().Element;
            return current == null ? 0 : current.Elements().Count();
        }

        public override T OptParam<T>(string _name, T _default)
        {
            XElement current = m_sections.Peek().Element;
            XAttribute attribute = current == null ? null : current.Attribute(_name);
            // The conversion uses the invariant culture and throws on text that does not convert.
            return attribute == null ? _default : (T)Convert.ChangeType(attribute.Value, typeof(T), CultureInfo.InvariantCulture);
        }

        protected override string NextSectionName()
        {
            Section section = m_sections.Peek();
            // Looks at the next child without moving the cursor.
            XElement next = section.Element == null ? null : section.Element.Elements().ElementAtOrDefault(section.Cursor);
            return next == null ? null : next.Name.LocalName;
        }

        /// <summary>The named child of the current section, or the next one in order when no name is given.</summary>
        private XElement Find(string _name)
        {
            Section section = m_sections.Peek();
            if (section.Element == null)
            {
                return null;
            }
            if (_name != null)
            {
                // A named lookup takes the first child of that name and leaves the cursor where it
                // is.
                return section.Element.Element(_name);
            }
            XElement next = section.Element.Elements().ElementAtOrDefault(section.Cursor);
            // The cursor moves even past the last child, so later unnamed reads give null.
            ++section.Cursor;
            return next;
        }
    }
}

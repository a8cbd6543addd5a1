using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using SharedBaseLib.Core;

/// <summary>
/// An <see cref="IDataReader"/> over an XML element: its child elements are the entries it reads in order.
/// </summary>
public sealed class XmlDataReader : IDataReader
{
    private readonly XElement m_element;

    public XmlDataReader(XElement _element)
    {
        m_element = _element;
    }

    public XElement Element
    {
        get { return m_element; }
    }

    /// <summary>The entry at <see cref="Position"/>, or null past the last one.</summary>
    public XElement Entry
    {
        // Walks the children on every access. A position past the last entry gives null.
        get { return m_element.Elements().ElementAtOrDefault(Position); }
    }

    public DataReaderSection Name
    {
        get { return new DataReaderSection(m_element.Name.LocalName); }
    }

    public BBDictionary<String, String> Attributes
    {
        get
        {
            BBDictionary<String, String> attributes = new BBDictionary<String, String>();
            foreach (XAttribute attribute in m_element.Attributes())
            {
                // A local name repeated in another namespace keeps the last value.
                attributes[attribute.Name.LocalName] = attribute.Value;
            }
            return attributes;
        }
    }

    public IDataReader this[String _tag]
    {
        get
        {
            XElement child = m_element.Element(_tag);
            // The first child with that tag; null when there is none.
            return child == null ? null : new XmlDataReader(child);
        }
    }

    /// <summary>
    /// Starts at 0. Callers move it by ReadInt32USE.
    /// </summary>
    public Int32 Position { get; set; }

    /// <summary>An entry is one element: it spans one position.</summary>
    public Int32 ReadInt32USE()
    {
        return 1;
    }

    public String ReadString()
    {
        // The text of all descendants joined together.
        return m_element.Value;
    }

    public IEnumerator GetEnumerator()
    {
        // Lists every child, whatever Position is.
        return m_element.Elements().Select(_e => (IDataReader)new XmlDataReader(_e)).GetEnumerator();
    }

    public void Dispose()
    {
    }
}

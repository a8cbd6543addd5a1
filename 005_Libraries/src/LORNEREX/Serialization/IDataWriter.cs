/*
 * Disposable writer contract for tagged data: start and end elements, write element values or
 * text, and add attributes.
 */
using System;

namespace LORNEREX.Serialization
{
    public interface IDataWriter : IDisposable
    {
        void WriteStartElement(String _tag);
        void WriteEndElement();
        void WriteElementValue(String _tag, String _valueStr);
        void WriteElementString(String _tag, String _text);
        void WriteAttributeString(String _attibuteName, String _text);
    }
}

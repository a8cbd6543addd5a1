using System.Xml;
using SharedDataLib.Math;

namespace SharedDataLib.Mission.Serialization
{
    public static class MissionSerializerWriter
    {
        /// <summary>
        /// Writes the node as a GameObject element: its name, position and rotation, a Component element for
        /// each of its components (holding the component's data), then its children.
        /// </summary>
        public static void WriteGameObject(XmlWriter _xmlWriter, SerializedNode _go)
        {
            _xmlWriter.WriteStartElement("GameObject");
            _xmlWriter.WriteAttributeString("name", _go.name);
            MissionDataSerializer.SerializeTripleAttribute(_xmlWriter, "position", _go.positionx, _go.positiony, _go.positionz);
            MissionDataSerializer.SerializeTripleAttribute(_xmlWriter, "rotation", _go.eulerAnglesx, _go.eulerAnglesy, _go.eulerAnglesz);
            // Components are written before children; the reader accepts them in either order.
            foreach (SerializedNodeComponent component in _go.Components)
            {
                _xmlWriter.WriteStartElement("Component");
                _xmlWriter.WriteAttributeString("type", component.ComponentType);
                // Each element written here is later passed to MissionDataSerializer.Create by the
                // reader.
                component.NodeData.Write(_xmlWriter);
                _xmlWriter.WriteEndElement();
            }
            foreach (SerializedNode child in _go.Children)
            {
                WriteGameObject(_xmlWriter, child);
            }
            // With no components or children, XmlWriter writes a self-closing element, which the
            // reader treats as empty.
            _xmlWriter.WriteEndElement();
        }
    }
}

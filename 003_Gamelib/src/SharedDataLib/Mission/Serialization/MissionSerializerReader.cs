/*
 * Rebuilds a SerializedNode tree from nested GameObject elements by recursion over a forward-only
 * XmlReader. Each data element inside a Component becomes mission data through
 * MissionDataSerializer.Create and is attached with that Component's type. Every path through
 * ReadGameObject leaves the reader just past the element it began on, so the caller and the
 * recursion can go on to the next sibling.
 */
using System;
using System.Xml;
using AcierProtocol;
using SharedDataLib.Math;

namespace SharedDataLib.Mission.Serialization
{
    public static class MissionSerializerReader
    {
        static MissionSerializerReader()
        {
            // Globals.Init runs once, before the class is first used.
            Globals.Init();
        }

        /// <summary>
        /// Reads the GameObject element the reader is on (as MissionSerializerWriter.WriteGameObject writes it)
        /// and moves past it. Elements it does not know are skipped.
        /// </summary>
        public static SerializedNode ReadGameObject(XmlReader _xmlReader)
        {
            _xmlReader.MoveToContent();
            SerializedNode node = new SerializedNode();
            node.name = _xmlReader.GetAttribute("name");
            // Attributes are read while the reader is still on the start tag; the Read below moves
            // into the content.
            Point3D position = ReadTriple(_xmlReader, "position");
            node.positionx = position.x;
            node.positiony = position.y;
            node.positionz = position.z;
            Point3D rotation = ReadTriple(_xmlReader, "rotation");
            node.eulerAnglesx = rotation.x;
            node.eulerAnglesy = rotation.y;
            node.eulerAnglesz = rotation.z;
            // Valid only because ReadTriple moved the reader back to the element. A self-closing
            // GameObject has no end tag, so one Read passes it.
            if (_xmlReader.IsEmptyElement)
            {
                _xmlReader.Read();
                return node;
            }
            _xmlReader.Read();
            while (_xmlReader.MoveToContent() == XmlNodeType.Element)
            {
                if (_xmlReader.Name == "GameObject")
                {
                    node.Children.Add(ReadGameObject(_xmlReader));
                }
                else if (_xmlReader.Name == "Component" && !_xmlReader.IsEmptyElement)
                {
                    string componentType = _xmlReader.GetAttribute("type");
                    _xmlReader.Read();
                    // Create must advance the reader past each element, or this loop repeats
                    // forever.
                    while (_xmlReader.MoveToContent() == XmlNodeType.Element)
                    {
                        AddParsedDataToNode(_xmlReader, node, componentType);
                    }
                    _xmlReader.Read();
                }
                else
                {
                    _xmlReader.Skip();
                }
            }
            _xmlReader.Read();
            return node;
        }

        private static Point3D ReadTriple(XmlReader _xmlReader, string _name)
        {
            if (!_xmlReader.MoveToAttribute(_name))
            {
                return new Point3D();
            }
            Point3D result = MissionDataSerializer.GetPoint3D(_xmlReader);
            // Without this the reader stays on the attribute node, where IsEmptyElement is false
            // even for a self-closing element.
            _xmlReader.MoveToElement();
            return result;
        }

        private static void AddParsedDataToNode(XmlReader _xmlReader, SerializedNode node, string componentType)
        {
            MissionBaseData data = MissionDataSerializer.Create(_xmlReader) as MissionBaseData;
            if (data != null)
            {
                node.Components.Add(new SerializedNodeComponent(node, data, componentType));
            }
        }

        private static Predicate<SerializedNodeComponent> componentPredicate;
    }
}

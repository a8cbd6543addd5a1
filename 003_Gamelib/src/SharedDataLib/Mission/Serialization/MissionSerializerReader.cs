using System;
using System.Xml;
using AcierProtocol;

namespace SharedDataLib.Mission.Serialization
{
    public static class MissionSerializerReader
    {
        private static void AddParsedDataToNode(XmlReader _xmlReader, SerializedNode node, string componentType)
        {
        }

        private static Predicate<SerializedNodeComponent> componentPredicate;
    }
}

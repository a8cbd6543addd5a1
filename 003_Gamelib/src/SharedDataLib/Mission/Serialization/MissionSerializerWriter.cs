using System.Xml;

namespace SharedDataLib.Mission.Serialization
{
    public static class MissionSerializerWriter
    {
        public static void WriteGameObject(XmlWriter _xmlWriter, SerializedNode _go)
        {
        }
    }
}

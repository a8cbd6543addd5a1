using System;
using System.Xml;
using AcierProtocol;
using SharedDataLib.Mission.Serialization;

namespace SharedDataLib.Mission
{
    [Serializable]
    public sealed class TemplateSpawnPointData : MissionSpawnEntityData, IMissionTemplateData
    {
        private class Deserialized
        {
            internal ESpawnPointKind SpawnPointKind;
            internal int MaxEntityCount;
        }

        private static TemplateSpawnPointData.Deserialized sData;

        private TemplateSpawnPointData(XmlReader _node)
        {
        }


        public TemplateSpawnPointData()
        {
        }

        static TemplateSpawnPointData()
        {
        }


        public static void InitializeFactory()
        {
        }



        protected override string NodeName { get; }

        protected override void Serialize(XmlWriter _writer)
        {
        }

        private ESpawnPointKind spawnPointKind;

        public ESpawnPointKind SpawnPointKind
        {
            set
            {
            }
        }

        public int MaxEntityCount;

        private static MissionDataSerializer.SerializeHandler serializeHandler;

        private static void WriteData(MissionDataSerializer serializer, XmlWriter writer)
        {
        }


        private static MissionDataSerializer.DeserializeHandler deserializeHandler;


        private static void ReadElement(string name, XmlReader content)
        {
        }

        private static MissionDataSerializer.HandleElement handleElement;
    }
}

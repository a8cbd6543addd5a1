/*
 * Holds a spawn kind and a maximum entity count on top of what MissionSpawnEntityData carries, and
 * reads and writes them as XML under the key "TemplateSpawnPoint". Handlers are set in the static
 * constructor and registered by InitializeFactory. During reading, the base constructor receives
 * ReadElement, which collects values in the shared static sData; the private constructor copies
 * them into the instance and then replaces sData with a new one.
 */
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

        /// <summary>
        /// Because sData is reset here, a later element missing maxEntityCount reads 0 rather than
        /// inheriting, say, 5 from this one.
        /// </summary>
        private TemplateSpawnPointData(XmlReader _node) : base(_node, handleElement)
        {
            spawnPointKind = sData.SpawnPointKind;
            MaxEntityCount = sData.MaxEntityCount;
            sData = new Deserialized();
        }


        public TemplateSpawnPointData()
        {
        }

        static TemplateSpawnPointData()
        {
            sData = new Deserialized();
            serializeHandler = WriteData;
            deserializeHandler = (_reader) => new TemplateSpawnPointData(_reader);
            handleElement = ReadElement;
        }


        public static void InitializeFactory()
        {
            s_DeserializationFactory.Add("TemplateSpawnPoint", deserializeHandler);
            s_SerializationFactory.Add("TemplateSpawnPoint", serializeHandler);
        }



        protected override string NodeName { get; } = "TemplateSpawnPoint";

        protected override void Serialize(XmlWriter _writer)
        {
            base.Serialize(_writer);
            MissionDataSerializer.SerializeAttribute(_writer, "spawnPointKind", spawnPointKind);
            MissionDataSerializer.SerializeAttribute(_writer, "maxEntityCount", MaxEntityCount);
        }

        /// <summary>
        /// Only writable from outside through SpawnPointKind; Serialize reads the field directly.
        /// </summary>
        private ESpawnPointKind spawnPointKind;

        public ESpawnPointKind SpawnPointKind
        {
            set
            {
                spawnPointKind = value;
            }
        }

        public int MaxEntityCount;

        /// <summary>
        /// The radius drawn around the spawn point in editor mode.
        /// </summary>
        public float EditorModeSpawnRadius;

        private static MissionDataSerializer.SerializeHandler serializeHandler;

        /// <summary>
        /// The cast throws InvalidCastException if the factory ever passes an object of another
        /// type.
        /// </summary>
        private static void WriteData(MissionDataSerializer serializer, XmlWriter writer)
        {
            ((TemplateSpawnPointData)serializer).Serialize(writer);
        }


        private static MissionDataSerializer.DeserializeHandler deserializeHandler;


        private static void ReadElement(string name, XmlReader content)
        {
            switch (name)
            {
                case "spawnPointKind":
                    // Enum.Parse is case-sensitive and throws ArgumentException for a name
                    // ESpawnPointKind does not define.
                    sData.SpawnPointKind = (ESpawnPointKind)Enum.Parse(typeof(ESpawnPointKind), MissionDataSerializer.GetString(content));
                    break;
                case "maxEntityCount":
                    sData.MaxEntityCount = MissionDataSerializer.GetInt(content);
                    break;
            }
        }

        private static MissionDataSerializer.HandleElement handleElement;
    }
}

using System;
using System.Xml;
using SharedDataLib.Math;
using SharedDataLib.Mission.Serialization;

namespace SharedDataLib.Mission
{
    [Serializable]
    public class TemplateTargetData : MissionTargetData, IMissionTemplateData
    {
        private class Deserialized
        {
            internal int SubCategories;
        }

        private static Deserialized sData;

        private TemplateTargetData(XmlReader _node)
        {
        }


        public TemplateTargetData()
        {
        }

        static TemplateTargetData()
        {
        }


        public static void InitializeFactory()
        {
        }



        protected override string NodeName { get; }

        protected override void Serialize(XmlWriter _writer)
        {
        }

        private int subCategories;

        public int SubCategories
        {
            set
            {
            }
        }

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

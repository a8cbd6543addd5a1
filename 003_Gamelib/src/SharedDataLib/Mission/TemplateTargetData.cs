/*
 * Extends MissionTargetData with one integer, subCategories, and reads and writes it as XML under
 * the key "TemplateTarget". The static constructor sets up the handlers before InitializeFactory
 * registers them; on reading, ReadElement stores the value in the static sData while the base
 * constructor runs, and the private constructor copies it out and resets sData.
 */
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

        /// <summary>
        /// Resetting sData means a following TemplateTarget element with no subCategories yields 0,
        /// not this element's value.
        /// </summary>
        private TemplateTargetData(XmlReader _node) : base(_node, handleElement)
        {
            subCategories = sData.SubCategories;
            sData = new Deserialized();
        }


        public TemplateTargetData()
        {
        }

        static TemplateTargetData()
        {
            sData = new Deserialized();
            serializeHandler = WriteData;
            deserializeHandler = (_reader) => new TemplateTargetData(_reader);
            handleElement = ReadElement;
        }


        public static void InitializeFactory()
        {
            s_DeserializationFactory.Add("TemplateTarget", deserializeHandler);
            s_SerializationFactory.Add("TemplateTarget", serializeHandler);
        }



        protected override string NodeName { get; } = "TemplateTarget";

        protected override void Serialize(XmlWriter _writer)
        {
            base.Serialize(_writer);
            MissionDataSerializer.SerializeAttribute(_writer, "subCategories", subCategories);
        }

        /// <summary>
        /// Settable from outside only through the write-only SubCategories property; Serialize
        /// writes this field.
        /// </summary>
        private int subCategories;

        public int SubCategories
        {
            set
            {
                subCategories = value;
            }
        }

        private static MissionDataSerializer.SerializeHandler serializeHandler;

        private static void WriteData(MissionDataSerializer serializer, XmlWriter writer)
        {
            ((TemplateTargetData)serializer).Serialize(writer);
        }


        private static MissionDataSerializer.DeserializeHandler deserializeHandler;


        private static void ReadElement(string name, XmlReader content)
        {
            // Any other name leaves sData unchanged.
            if (name == "subCategories")
            {
                sData.SubCategories = MissionDataSerializer.GetInt(content);
            }
        }

        private static MissionDataSerializer.HandleElement handleElement;
    }
}

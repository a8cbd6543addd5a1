/*
 * Holds a UI-directed objective: a target path, one of three EAction values and a flag for waiting
 * on input, read from and written to XML under the key "Ui". The static constructor sets the
 * handlers and InitializeFactory registers them by that key. When reading, ReadElement is handed
 * to the base constructor and fills the shared static sData, which the private constructor then
 * copies out and replaces; Serialize writes the same three names ReadElement accepts.
 */
using System;
using System.Xml;
using SharedDataLib.Mission.Serialization;

namespace SharedDataLib.Mission
{
    [Serializable]
    public sealed class ObjectiveUiData : ObjectiveBaseData
    {
        private class Deserialized
        {
            internal string TargetPath;
            internal EAction Action;
            internal bool WaitForInput;
        }

        private static ObjectiveUiData.Deserialized sData;

        public enum EAction
        {
            Hide,
            Block,
            Highlight,
        }

        /// <summary>
        /// Runs after the base constructor, so sData already holds what ReadElement collected. The
        /// reset stops leakage: a next Ui element without waitForInput gets false, not this one's
        /// true.
        /// </summary>
        private ObjectiveUiData(XmlReader _node) : base(_node, handleElement)
        {
            TargetPath = sData.TargetPath;
            Action = sData.Action;
            WaitForInput = sData.WaitForInput;
            sData = new Deserialized();
        }


        public ObjectiveUiData()
        {
        }

        static ObjectiveUiData()
        {
            sData = new Deserialized();
            serializeHandler = WriteData;
            deserializeHandler = (_reader) => new ObjectiveUiData(_reader);
            handleElement = ReadElement;
        }


        /// <summary>
        /// Calling this first runs the static constructor, so both handlers are set before being
        /// added.
        /// </summary>
        public static void InitializeFactory()
        {
            s_DeserializationFactory.Add("Ui", deserializeHandler);
            s_SerializationFactory.Add("Ui", serializeHandler);
        }



        protected override string NodeName { get; } = "Ui";

        protected override void Serialize(XmlWriter _writer)
        {
            base.Serialize(_writer);
            MissionDataSerializer.SerializeAttribute(_writer, "targetPath", TargetPath);
            MissionDataSerializer.SerializeAttribute(_writer, "action", Action);
            MissionDataSerializer.SerializeAttribute(_writer, "waitForInput", WaitForInput);
        }

        public string TargetPath;

        public EAction Action;

        public bool WaitForInput;

        private static MissionDataSerializer.SerializeHandler serializeHandler;

        private static void WriteData(MissionDataSerializer serializer, XmlWriter writer)
        {
            ((ObjectiveUiData)serializer).Serialize(writer);
        }


        private static MissionDataSerializer.DeserializeHandler deserializeHandler;


        private static void ReadElement(string name, XmlReader content)
        {
            switch (name)
            {
                case "targetPath":
                    sData.TargetPath = MissionDataSerializer.GetString(content);
                    break;
                case "action":
                    // Enum.Parse is case-sensitive and throws for names outside EAction, such as
                    // "highlight".
                    sData.Action = (EAction)Enum.Parse(typeof(EAction), MissionDataSerializer.GetString(content));
                    break;
                case "waitForInput":
                    sData.WaitForInput = MissionDataSerializer.GetBool(content);
                    break;
            }
        }

        private static MissionDataSerializer.HandleElement handleElement;
    }
}

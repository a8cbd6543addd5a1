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

        private ObjectiveUiData(XmlReader _node)
        {
        }


        public ObjectiveUiData()
        {
        }

        static ObjectiveUiData()
        {
        }


        public static void InitializeFactory()
        {
        }



        protected override string NodeName { get; }

        protected override void Serialize(XmlWriter _writer)
        {
        }

        public string TargetPath;

        public EAction Action;

        public bool WaitForInput;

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

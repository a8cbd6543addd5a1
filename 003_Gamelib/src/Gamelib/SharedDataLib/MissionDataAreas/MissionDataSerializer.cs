using System.Collections.Generic;
using System.Xml;
namespace SharedDataLib.Mission
{
	public abstract partial class MissionDataSerializer
	{
		protected delegate MissionDataSerializer DeserializeHandler(XmlReader _reader);

		protected delegate void SerializeHandler(MissionDataSerializer _obj, XmlWriter _writer);

		protected delegate void HandleElement(string _name, XmlReader _content);

		protected static Dictionary<string, MissionDataSerializer.DeserializeHandler> s_DeserializationFactory;

		protected static Dictionary<string, MissionDataSerializer.SerializeHandler> s_SerializationFactory;

		protected abstract string NodeName
		{
			get;
		}

		static MissionDataSerializer()
		{
			MissionDataSerializer.s_DeserializationFactory = new Dictionary<string, MissionDataSerializer.DeserializeHandler>();
			MissionDataSerializer.s_SerializationFactory = new Dictionary<string, MissionDataSerializer.SerializeHandler>();
		}

		protected MissionDataSerializer()
		{
		}

		protected MissionDataSerializer(XmlReader _input, MissionDataSerializer.HandleElement _readHandler)
		{
		}
	}
}

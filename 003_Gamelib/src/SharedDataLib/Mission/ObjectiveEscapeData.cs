/*
 * Reads and writes an "ObjectiveEscape" node, a target objective with one extra distance value.
 * The base class reads the targets, and this constructor stages distance in the shared static
 * sData and copies it to Distance. Serialize always writes distance after the base data, even when
 * it is 0.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveEscapeData : ObjectiveTargetData
	{
		public float Distance;

		class Deserialized
		{
			internal float Distance;
		}

		static readonly Deserialized sData = new Deserialized();

		ObjectiveEscapeData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "distance":
							sData.Distance = MissionDataSerializer.GetFloat(content);
							break;
					}
				});

			// A node without distance leaves Distance at whatever sData held.
			Distance = sData.Distance;
		}

		public ObjectiveEscapeData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"ObjectiveEscape",
				(_node) =>
				{
					return new ObjectiveEscapeData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "ObjectiveEscape";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "distance", Distance);
		}

		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			// The staged distance defaults to 0.
			sData.Distance = 0;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}

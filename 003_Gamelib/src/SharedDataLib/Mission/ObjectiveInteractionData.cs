/*
 * Declares the "Interaction" objective, which adds no data to ObjectiveTargetData. Its node
 * carries only the base values and the targets, and Serialize only forwards to the base.
 * InitializeFactory registers the generator that builds this class from "Interaction" nodes.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveInteractionData : ObjectiveTargetData
	{
		private ObjectiveInteractionData(XmlReader _reader) : base(_reader, null)
		{
		}

		public ObjectiveInteractionData() : base()
		{
		}

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator("Interaction", (_node) => { return new ObjectiveInteractionData(_node); });
		}

		protected override string NodeName
		{
			get
			{
				return "Interaction";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;

		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
		}
	}
}

/*
 * Declares the "Deliver" objective, which adds no values of its own. Reading and writing both go
 * entirely through ObjectiveTargetData, so a Deliver node carries just the base data and the
 * targets list. InitializeFactory makes MissionLoader build this class from "Deliver" nodes.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveDeliverData : ObjectiveTargetData
	{
		private ObjectiveDeliverData(XmlReader _node) : base(_node, null)
		{
		}

		public ObjectiveDeliverData() : base()
		{
		}

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator("Deliver", (_node) => { return new ObjectiveDeliverData(_node); });
		}

		protected override string NodeName
		{
			get
			{
				return "Deliver";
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

/*
 * Reads and writes a "Kill" target objective with a single DoNotKill flag. The base class reads
 * the targets, and this constructor stages doNotKill in the shared static sData and copies it onto
 * the field. Serialize always writes the flag, and ResetValues sets the staged flag back to false.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveKillData : ObjectiveTargetData
	{
		public bool DoNotKill;

		class Deserialized
		{
			internal bool DoNotKill;
		}

		static readonly Deserialized sData = new Deserialized();

		ObjectiveKillData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "doNotKill":
							sData.DoNotKill = MissionDataSerializer.GetBool(content);
							break;
					}
				});

			// A node without doNotKill leaves DoNotKill at whatever sData held.
			DoNotKill = sData.DoNotKill;
		}

		public ObjectiveKillData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Kill",
				(_node) =>
				{
					return new ObjectiveKillData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "Kill";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "doNotKill", DoNotKill);
		}

		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.DoNotKill = false;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}

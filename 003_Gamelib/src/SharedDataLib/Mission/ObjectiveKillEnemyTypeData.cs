/*
 * Reads and writes a "KillEnemyType" objective that names an enemy type by a GUID string, with a
 * kill count and a ForbidToKill flag. It sits on ObjectiveBaseData, so it has no target list.
 * Values are staged in the shared static sData through the lambda given to Deserialize and copied
 * to the fields after the read.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveKillEnemyTypeData : ObjectiveBaseData
	{
		public bool ForbidToKill;
		public string TypeGuid;
		public int KillAmount;

		class Deserialized
		{
			internal bool ForbidToKill;
			internal string TypeGuid;
			internal int KillAmount;
		}

		static readonly Deserialized sData = new Deserialized();

		ObjectiveKillEnemyTypeData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(_name, _content) =>
				{
					switch (_name)
					{
						case "forbidToKill":
							sData.ForbidToKill = MissionDataSerializer.GetBool(_content);
							break;
						case "typeGUID":
							sData.TypeGuid = MissionDataSerializer.GetString(_content);
							break;
						case "killAmount":
							sData.KillAmount = MissionDataSerializer.GetInt(_content);
							break;
					}
				});

			ForbidToKill = sData.ForbidToKill;
			TypeGuid = sData.TypeGuid;
			KillAmount = sData.KillAmount;
		}

		public ObjectiveKillEnemyTypeData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"KillEnemyType",
				(_node) =>
				{
					return new ObjectiveKillEnemyTypeData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "KillEnemyType";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "forbidToKill", ForbidToKill);

			// A null TypeGuid is left out rather than written; reading such a node leaves TypeGuid
			// as staged, which is null after ResetValues.
			if (TypeGuid != null)
				MissionDataSerializer.SerializeAttribute(_writer, "typeGUID", TypeGuid);

			MissionDataSerializer.SerializeAttribute(_writer, "killAmount", KillAmount);
		}

		/// <summary>
		/// Defaults: killing allowed, no type and one kill.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.ForbidToKill = false;
			sData.TypeGuid = null;
			sData.KillAmount = 1;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}

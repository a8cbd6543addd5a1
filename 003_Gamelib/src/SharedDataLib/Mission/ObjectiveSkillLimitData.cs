/*
 * Reads and writes a "SkillLimit" objective that holds a skill name, an integer limit and an
 * Invert flag over ObjectiveBaseData. The reading constructor stages the three values in the
 * shared static sData and copies them onto the instance, passing the name through the write-only
 * SkillName property into m_skillName. Serialize writes all three every time, in the order invert,
 * limit, skillName, including a null skill name.
 */
using AcierProtocol;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class ObjectiveSkillLimitData : ObjectiveBaseData
	{
		public bool Invert;
		public int Limit;
		string m_skillName;

		class Deserialized
		{
			internal bool Invert;
			internal int Limit;
			internal string SkillName;
		}

		static readonly Deserialized sData = new Deserialized();

		static MissionDataSerializer.HandleElement sElementHandler;
		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;

		public ObjectiveSkillLimitData() : base()
		{
		}

		ObjectiveSkillLimitData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(_name, _content) =>
				{
					switch (_name)
					{
						case "invert":
							sData.Invert = MissionDataSerializer.GetBool(_content);
							break;
						case "limit":
							sData.Limit = MissionDataSerializer.GetInt(_content);
							break;
						case "skillName":
							sData.SkillName = MissionDataSerializer.GetString(_content);
							break;
					}
				});

			Invert = sData.Invert;
			Limit = sData.Limit;
			SkillName = sData.SkillName;
		}

		/// <summary>
		/// No getter: the name can be set, but it is read back only as the skillName attribute.
		/// </summary>
		public string SkillName
		{
			set
			{
				m_skillName = value;
			}
		}

		protected override string NodeName
		{
			get
			{
				return "SkillLimit";
			}
		}

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"SkillLimit",
				(_node) =>
				{
					return new ObjectiveSkillLimitData(_node);
				});
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);

			MissionDataSerializer.SerializeAttribute(_writer, "invert", Invert);
			MissionDataSerializer.SerializeAttribute(_writer, "limit", Limit);
			MissionDataSerializer.SerializeAttribute(_writer, "skillName", m_skillName);
		}

		static void OnElement(string name, XmlReader content)
		{
		}

		/// <summary>
		/// Defaults: not inverted, limit 0 and no skill name.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.Invert = false;
			sData.Limit = 0;
			sData.SkillName = null;
		}
	}
}

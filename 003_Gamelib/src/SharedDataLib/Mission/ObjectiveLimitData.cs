/*
 * Reads and writes a "Limit" objective that holds a limit, a limit type and an Invert flag on top
 * of ObjectiveBaseData. Reading stages the values in the shared static sData, parsing limitType
 * from its member name, and then copies them to the fields. Serialize always writes all three
 * after the base data.
 */
using AcierProtocol;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class ObjectiveLimitData : ObjectiveBaseData
	{
		class Deserialized
		{
			internal int Limit = 0;
			internal ELimitType LimitType = ELimitType.NONE;
			internal bool Invert = false;
		}

		static readonly Deserialized sData = new Deserialized();

		public float Limit = 0;
		public ELimitType LimitType = ELimitType.NONE;
		public bool Invert = false;

		static MissionDataSerializer.HandleElement sElementHandler;
		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;

		public ObjectiveLimitData() : base()
		{
		}

		ObjectiveLimitData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(_name, _content) =>
				{
					switch (_name)
					{
						case "limit":
							// The limit is read and staged as an int; copying it to the float
							// field widens it, so a stored 5 becomes 5.0.
							sData.Limit = MissionDataSerializer.GetInt(_content);
							break;
						case "limitType":
							// Enum.Parse is case-sensitive here; an unmatched name throws
							// ArgumentException.
							sData.LimitType = (ELimitType)Enum.Parse(typeof(ELimitType), MissionDataSerializer.GetString(_content));
							break;
						case "invert":
							sData.Invert = MissionDataSerializer.GetBool(_content);
							break;
					}
				});

			Limit = sData.Limit;
			LimitType = sData.LimitType;
			Invert = sData.Invert;
		}

		protected override string NodeName
		{
			get
			{
				return "Limit";
			}
		}

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Limit",
				(_node) =>
				{
					return new ObjectiveLimitData(_node);
				});
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);

			MissionDataSerializer.SerializeAttribute(_writer, "limit", Limit);
			// LimitType goes through the enum overload, and the reader expects a form that
			// Enum.Parse accepts.
			MissionDataSerializer.SerializeAttribute(_writer, "limitType", LimitType);
			MissionDataSerializer.SerializeAttribute(_writer, "invert", Invert);
		}

		static void OnElement(string name, XmlReader content)
		{
		}

		/// <summary>
		/// Defaults: limit 0, type NONE, not inverted.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.Limit = 0;
			sData.LimitType = ELimitType.NONE;
			sData.Invert = false;
		}
	}
}

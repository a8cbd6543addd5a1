/*
 * Reads and writes a "DeliverNotoriety" objective: a target objective with flee settings and a
 * notoriety ceiling. ObjectiveTargetData first reads the targets in its own pass over the node.
 * This class's constructor then runs a second Deserialize that stages its three values in the
 * shared static sData and copies them onto the instance.
 */
using AcierProtocol;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class ObjectiveDeliverNotorietyData : ObjectiveTargetData
	{
		public bool FleeOnTransgression;
		public long FleeTargetID;
		public EAlertLevel MaxNotoriety;

		class Deserialized
		{
			internal bool FleeOnTransgression;
			internal long FleeTargetID;
			internal EAlertLevel MaxNotoriety;
		}

		static readonly Deserialized sData = new Deserialized();

		ObjectiveDeliverNotorietyData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(_name, _content) =>
				{
					switch (_name)
					{
						case "fleeOnTransgression":
							sData.FleeOnTransgression = MissionDataSerializer.GetBool(_content);
							break;
						case "fleeTargetID":
							sData.FleeTargetID = MissionDataSerializer.GetLong(_content);
							break;
						case "maxNotoriety":
							// The value is parsed from its name, so whatever form
							// SerializeAttribute writes for MaxNotoriety must be one that
							// Enum.Parse accepts; an unknown name throws.
							sData.MaxNotoriety = (EAlertLevel)Enum.Parse(typeof(EAlertLevel), MissionDataSerializer.GetString(_content));
							break;
					}
				});

			FleeOnTransgression = sData.FleeOnTransgression;
			FleeTargetID = sData.FleeTargetID;
			MaxNotoriety = sData.MaxNotoriety;
		}

		public ObjectiveDeliverNotorietyData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"DeliverNotoriety",
				(_node) =>
				{
					return new ObjectiveDeliverNotorietyData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "DeliverNotoriety";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "fleeOnTransgression", FleeOnTransgression);

			// A zero id is left out, so reading back a node without fleeTargetID yields the staged
			// value, which is 0 after ResetValues.
			if (FleeTargetID != 0)
				MissionDataSerializer.SerializeAttribute(_writer, "fleeTargetID", FleeTargetID);

			MissionDataSerializer.SerializeAttribute(_writer, "maxNotoriety", MaxNotoriety);
		}

		/// <summary>
		/// Defaults: no fleeing, no flee target and a ceiling of Anonymous.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.FleeOnTransgression = false;
			sData.FleeTargetID = 0;
			sData.MaxNotoriety = EAlertLevel.Anonymous;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}

/*
 * Reads and writes a "Notoriety" objective: a maximum alert level, whether crossing it fails the
 * objective, a duration in seconds, a comparison mode and a reset flag. Reading stages each value
 * in the shared static sData, parsing maxNotoriety and comparer from their names, and then copies
 * all five onto the fields. Serialize always writes failOnTransgression and maxNotoriety. It
 * leaves out the other three when they equal the defaults that Deserialized and ResetValues also
 * use, so those defaults must stay identical for a written node to read back the same.
 */
using AcierProtocol;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class ObjectiveNotorietyData : ObjectiveBaseData
	{
		public bool FailOnTransgression;
		public EAlertLevel MaxNotoriety;
		public int StayBelowSec;
		public ECompare Comparer;
		public bool ResetIfInvalidated;

		class Deserialized
		{
			internal EAlertLevel MaxNotoriety = EAlertLevel.Anonymous;
			internal bool FailOnTransgression = false;
			internal int StayBelowSec = 0;
			internal ECompare Comparer = ECompare.Less;
			internal bool ResetIfInvalidated = false;
		}

		static readonly Deserialized sData = new Deserialized();

		ObjectiveNotorietyData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(_name, _content) =>
				{
					switch (_name)
					{
						case "maxNotoriety":
							// An unmatched name throws ArgumentException from Enum.Parse, and the
							// objective is not built.
							sData.MaxNotoriety = (EAlertLevel)Enum.Parse(typeof(EAlertLevel), MissionDataSerializer.GetString(_content));
							break;
						case "failOnTransgression":
							sData.FailOnTransgression = MissionDataSerializer.GetBool(_content);
							break;
						case "stayBelowSec":
							sData.StayBelowSec = MissionDataSerializer.GetInt(_content);
							break;
						case "comparer":
							// Unknown comparer names also throw from Enum.Parse.
							sData.Comparer = (ECompare)Enum.Parse(typeof(ECompare), MissionDataSerializer.GetString(_content));
							break;
						case "resetIfInvalidated":
							sData.ResetIfInvalidated = MissionDataSerializer.GetBool(_content);
							break;
					}
				});

			FailOnTransgression = sData.FailOnTransgression;
			MaxNotoriety = sData.MaxNotoriety;
			StayBelowSec = sData.StayBelowSec;
			Comparer = sData.Comparer;
			ResetIfInvalidated = sData.ResetIfInvalidated;
		}

		public ObjectiveNotorietyData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Notoriety",
				(_node) =>
				{
					return new ObjectiveNotorietyData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "Notoriety";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);

			MissionDataSerializer.SerializeAttribute(_writer, "failOnTransgression", FailOnTransgression);
			MissionDataSerializer.SerializeAttribute(_writer, "maxNotoriety", MaxNotoriety);
			// Example: StayBelowSec 0, Comparer Less and ResetIfInvalidated false produce none of
			// the three attributes, while StayBelowSec 10 produces stayBelowSec.
			if (StayBelowSec != 0)
				MissionDataSerializer.SerializeAttribute(_writer, "stayBelowSec", StayBelowSec);
			if (Comparer != ECompare.Less)
				MissionDataSerializer.SerializeAttribute(_writer, "comparer", Comparer);
			if (ResetIfInvalidated)
				MissionDataSerializer.SerializeAttribute(_writer, "resetIfInvalidated", ResetIfInvalidated);
		}

		/// <summary>
		/// These values must match the omit checks in Serialize above.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.FailOnTransgression = false;
			sData.MaxNotoriety = EAlertLevel.Anonymous;
			sData.StayBelowSec = 0;
			sData.Comparer = ECompare.Less;
			sData.ResetIfInvalidated = false;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}

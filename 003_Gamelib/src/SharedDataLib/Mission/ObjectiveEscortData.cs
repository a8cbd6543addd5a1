/*
 * Reads and writes an "Escort" objective: a target objective plus an escort area radius, a maximum
 * survive duration, an enemy count cap and a delay before patrols resume, with the last three read
 * as integers. Reading stages the four values in the shared static sData and copies them onto the
 * public fields. Serialize writes all four every time, so a written node always carries them even
 * when they are 0. The attribute names in Serialize must match the case labels in the reading
 * constructor for a round trip to work.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveEscortData : ObjectiveTargetData
	{
		class Deserialized
		{
			internal int EnemyCountCap;
			internal float EscortAreaRadius;
			internal int MaxSurviveDurationSec;
			internal int ResumePatrolDelaySec;
		}

		static readonly Deserialized sData = new Deserialized();

		public float EscortAreaRadius;
		public int MaxSurviveDurationSec;
		public int EnemyCountCap;
		public int ResumePatrolDelaySec;

		static MissionDataSerializer.HandleElement sElementHandler;
		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;

		public ObjectiveEscortData() : base()
		{
		}

		/// <summary>
		/// base(_node, null) lets ObjectiveTargetData read the targets with no handler for extra
		/// names; the four values here come from the second pass below.
		/// </summary>
		ObjectiveEscortData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(_name, _content) =>
				{
					switch (_name)
					{
						case "escortAreaRadius":
							sData.EscortAreaRadius = MissionDataSerializer.GetFloat(_content);
							break;
						case "maxSurviveDurationSec":
							sData.MaxSurviveDurationSec = MissionDataSerializer.GetInt(_content);
							break;
						case "enemyCountCap":
							sData.EnemyCountCap = MissionDataSerializer.GetInt(_content);
							break;
						case "resumePatrolDelaySec":
							sData.ResumePatrolDelaySec = MissionDataSerializer.GetInt(_content);
							break;
					}
				});

			EscortAreaRadius = sData.EscortAreaRadius;
			MaxSurviveDurationSec = sData.MaxSurviveDurationSec;
			EnemyCountCap = sData.EnemyCountCap;
			ResumePatrolDelaySec = sData.ResumePatrolDelaySec;
		}

		protected override string NodeName
		{
			get
			{
				return "Escort";
			}
		}

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Escort",
				(_node) =>
				{
					return new ObjectiveEscortData(_node);
				});
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "escortAreaRadius", EscortAreaRadius);
			MissionDataSerializer.SerializeAttribute(_writer, "maxSurviveDurationSec", MaxSurviveDurationSec);
			MissionDataSerializer.SerializeAttribute(_writer, "enemyCountCap", EnemyCountCap);
			MissionDataSerializer.SerializeAttribute(_writer, "resumePatrolDelaySec", ResumePatrolDelaySec);
		}

		static void OnElement(string name, XmlReader content)
		{
		}

		/// <summary>
		/// Every escort value defaults to 0.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.EscortAreaRadius = 0;
			sData.MaxSurviveDurationSec = 0;
			sData.EnemyCountCap = 0;
			sData.ResumePatrolDelaySec = 0;
		}
	}
}

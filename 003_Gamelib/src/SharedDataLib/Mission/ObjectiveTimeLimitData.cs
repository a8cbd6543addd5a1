/*
 * Reads and writes a "TimeLimit" objective: a time in seconds, a retry time, an Invert flag and a
 * flag to wait for the timer to end. It derives from ObjectiveBaseData, so it carries no target
 * list. The reading constructor stages each value in the shared static sData through the lambda
 * given to Deserialize and copies all four onto the fields, ignoring any other names. Serialize
 * writes all four after the base data, even at their defaults.
 */
using AcierProtocol;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveTimeLimitData : ObjectiveBaseData
	{
		public bool Invert;
		public bool WaitForTimerEnd;
		public int TimeInSeconds;
		public int TimeForRetry;

		class Deserialized
		{
			internal bool Invert;
			internal bool WaitForTimerEnd;
			internal int TimeInSeconds;
			internal int TimeForRetry;
		}

		static readonly Deserialized sData = new Deserialized();

		ObjectiveTimeLimitData(XmlReader _node) : base(_node, null)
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
						case "timeInSeconds":
							sData.TimeInSeconds = MissionDataSerializer.GetInt(_content);
							break;
						case "waitForTimerEnd":
							sData.WaitForTimerEnd = MissionDataSerializer.GetBool(_content);
							break;
						case "timeForRetry":
							sData.TimeForRetry = MissionDataSerializer.GetInt(_content);
							break;
					}
				});

			// A value missing from the node keeps whatever sData held.
			Invert = sData.Invert;
			WaitForTimerEnd = sData.WaitForTimerEnd;
			TimeInSeconds = sData.TimeInSeconds;
			TimeForRetry = sData.TimeForRetry;
		}

		public ObjectiveTimeLimitData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"TimeLimit",
				(_node) =>
				{
					return new ObjectiveTimeLimitData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "TimeLimit";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "invert", Invert);
			MissionDataSerializer.SerializeAttribute(_writer, "timeInSeconds", TimeInSeconds);
			MissionDataSerializer.SerializeAttribute(_writer, "waitForTimerEnd", WaitForTimerEnd);
			MissionDataSerializer.SerializeAttribute(_writer, "timeForRetry", TimeForRetry);
		}

		/// <summary>
		/// Every staged value returns to false or 0.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.Invert = false;
			sData.WaitForTimerEnd = false;
			sData.TimeInSeconds = 0;
			sData.TimeForRetry = 0;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}

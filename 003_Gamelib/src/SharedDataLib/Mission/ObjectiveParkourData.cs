/*
 * Reads and writes a "Parkour" objective: lists of challenger and waypoint ids, a waiting duration
 * at waypoints and a type GUID. The reading constructor builds fresh staged lists from each id
 * array in the shared static sData, then assigns them through the private setters, which turn null
 * into an empty list. Serialize writes the duration, the GUID and both lists. The attribute
 * WaypointWaitingDuration starts with a capital letter in both reader and writer, unlike the other
 * names, and must stay that way in both.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveParkourData : ObjectiveBaseData
	{
		class Deserialized
		{
			internal List<long> Challengers = new List<long>();
			internal List<long> Waypoints = new List<long>();
			internal int WaypointWaitingDuration;
			internal string TypeGuid;
		}

		static readonly Deserialized sData = new Deserialized();

		List<long> m_challengers = new List<long>();
		List<long> m_waypoints = new List<long>();
		public int WaypointWaitingDuration;
		string m_typeGuid;

		static MissionDataSerializer.HandleElement sElementHandler;
		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;

		public ObjectiveParkourData() : base()
		{
		}

		ObjectiveParkourData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(_name, _content) =>
				{
					switch (_name)
					{
						case "challengers":
							// Each occurrence replaces the staged list rather than appending to
							// it.
							sData.Challengers = new List<long>(MissionDataSerializer.GetLongArray(_content));
							break;
						case "waypoints":
							sData.Waypoints = new List<long>(MissionDataSerializer.GetLongArray(_content));
							break;
						case "typeGUID":
							sData.TypeGuid = MissionDataSerializer.GetString(_content);
							break;
						case "WaypointWaitingDuration":
							sData.WaypointWaitingDuration = MissionDataSerializer.GetInt(_content);
							break;
					}
				});

			this.Challengers = sData.Challengers;
			this.Waypoints = sData.Waypoints;
			WaypointWaitingDuration = sData.WaypointWaitingDuration;
			TypeGuid = sData.TypeGuid;
		}

		public List<long> Challengers
		{
			get
			{
				return m_challengers;
			}
			// A null value is replaced by an empty list, so Challengers never returns null.
			private set
			{
				m_challengers = value ?? new List<long>();
			}
		}

		public List<long> Waypoints
		{
			get
			{
				return m_waypoints;
			}
			private set
			{
				m_waypoints = value ?? new List<long>();
			}
		}

		/// <summary>
		/// Write-only; the value is kept in m_typeGuid and leaves only through Serialize.
		/// </summary>
		public string TypeGuid
		{
			set
			{
				m_typeGuid = value;
			}
		}

		static void OnElement(string name, XmlReader content)
		{
		}

		protected override string NodeName
		{
			get
			{
				return "Parkour";
			}
		}

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Parkour",
				(_node) =>
				{
					return new ObjectiveParkourData(_node);
				});
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);

			MissionDataSerializer.SerializeAttribute(_writer, "WaypointWaitingDuration", WaypointWaitingDuration);
			MissionDataSerializer.SerializeAttribute(_writer, "typeGUID", m_typeGuid);
			MissionDataSerializer.SerializeLongArray(_writer, "challengers", m_challengers);
			MissionDataSerializer.SerializeLongArray(_writer, "waypoints", m_waypoints);
		}

		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.WaypointWaitingDuration = 0;
			// Resets to an empty string rather than null, and clears both staged lists in place.
			sData.TypeGuid = string.Empty;
			sData.Challengers.Clear();
			sData.Waypoints.Clear();
		}
	}
}

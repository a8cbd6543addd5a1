/*
 * Reads and writes a "Hotspot" objective: a list of integer hotspot ids plus an Invert flag, built
 * directly on ObjectiveBaseData rather than on the target list. The reading constructor appends
 * hotspotTargets into the shared staging list in sData, then clears the instance list and copies
 * the staged ids into it, so each instance owns its own list. HotSpots hands out that live list,
 * and changes made through it are what Serialize writes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveHotspotData : ObjectiveBaseData
	{
		class Deserialized
		{
			internal readonly List<int> m_targetHotspots = new List<int>();
			internal bool Invert;
		}

		static readonly Deserialized sData = new Deserialized();

		List<int> m_targetHotspots = new List<int>();
		public bool Invert;

		ObjectiveHotspotData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "hotspotTargets":
							// AddRange appends, so the staged list holds everything added since it
							// was last cleared; ResetValues clears it.
							sData.m_targetHotspots.AddRange(MissionDataSerializer.GetIntArray(content));
							break;
						case "invert":
							sData.Invert = MissionDataSerializer.GetBool(content);
							break;
					}
				});

			Invert = sData.Invert;

			m_targetHotspots.Clear();
			m_targetHotspots.AddRange(sData.m_targetHotspots);
		}

		public ObjectiveHotspotData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Hotspot",
				(_node) =>
				{
					return new ObjectiveHotspotData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "Hotspot";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeIntArray(_writer, "hotspotTargets", m_targetHotspots);
			MissionDataSerializer.SerializeAttribute(_writer, "invert", Invert);
		}

		/// <summary>
		/// Returns the instance's own list, not a copy; callers edit it in place.
		/// </summary>
		public List<int> HotSpots
		{
			get
			{
				return m_targetHotspots;
			}
		}

		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.m_targetHotspots.Clear();
			sData.Invert = false;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}

/*
 * A node that adds nothing to the base values. Its XML constructor passes no handler, so only ID,
 * the activate and remove ids and the map icon values are read, and Serialize writes just those.
 * It is neither sealed nor marked Serializable.
 */
using System.Xml;
namespace SharedDataLib.Mission
{
	public class MissionPlayerSpawnData : MissionBaseData
	{
		private MissionPlayerSpawnData(XmlReader _node) : base(_node, null)
		{
		}

		public MissionPlayerSpawnData()
		{
		}

		public static void InitializeFactory()
		{
			MissionPlayerSpawnData.s_DeserializationFactory.Add(typeof(MissionPlayerSpawnData).Name, delegate(XmlReader _reader)
			{
				return new MissionPlayerSpawnData(_reader);
			});
			MissionPlayerSpawnData.s_SerializationFactory.Add(typeof(MissionPlayerSpawnData).Name, delegate(MissionDataSerializer serializer, XmlWriter writer)
			{
				MissionPlayerSpawnData missionPlayerSpawnData = serializer as MissionPlayerSpawnData;
				if (missionPlayerSpawnData != null)
				{
					missionPlayerSpawnData.Serialize(writer);
				}
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionPlayerSpawnData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
		}
	}
}

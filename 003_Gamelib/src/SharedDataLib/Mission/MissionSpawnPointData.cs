/*
 * A spawn node that adds a spawn count and a delay in seconds to the base and IsMimic values. Its
 * handler comes last in the chain, after MissionBaseData and MissionSpawnEntityData. It stores
 * both integers in a static staging object, which the constructor body copies and then replaces.
 * Serialize writes them as "SpawnCount" and "SpawnDelaySec" attributes after the inherited ones.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionSpawnPointData : MissionSpawnEntityData
	{
		/// <summary>
		/// It is 0 when the XML has no SpawnCount, since the staging object starts fresh.
		/// </summary>
		public int SpawnCount;

		public int SpawnDelaySec;

		private static MissionSpawnPointData.Deserialized sData = new MissionSpawnPointData.Deserialized();

		private class Deserialized
		{
			internal int SpawnCount;

			internal int SpawnDelaySec;
		}

		private MissionSpawnPointData(XmlReader _node) : base(_node, delegate(string name, XmlReader content)
		{
			if (name != null)
			{
				if (!(name == "SpawnCount"))
				{
					if (!(name == "SpawnDelaySec"))
					{
						return;
					}
					// XmlConvert.ToInt32 reads "30" or " 30 " but throws on "30.5" or on a value
					// outside int's range.
					MissionSpawnPointData.sData.SpawnDelaySec = MissionDataSerializer.ReadInt(content);
				}
				else
				{
					MissionSpawnPointData.sData.SpawnCount = MissionDataSerializer.ReadInt(content);
				}
			}
		})
		{
			this.SpawnCount = MissionSpawnPointData.sData.SpawnCount;
			this.SpawnDelaySec = MissionSpawnPointData.sData.SpawnDelaySec;
			MissionSpawnPointData.sData = new MissionSpawnPointData.Deserialized();
		}

		public MissionSpawnPointData()
		{
		}

		public static void InitializeFactory()
		{
			MissionSpawnPointData.s_DeserializationFactory.Add(typeof(MissionSpawnPointData).Name, delegate(XmlReader _reader)
			{
				return new MissionSpawnPointData(_reader);
			});
			MissionSpawnPointData.s_SerializationFactory.Add(typeof(MissionSpawnPointData).Name, delegate(MissionDataSerializer serializer, XmlWriter writer)
			{
				MissionSpawnPointData missionSpawnPointData = serializer as MissionSpawnPointData;
				if (missionSpawnPointData != null)
				{
					missionSpawnPointData.Serialize(writer);
				}
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionSpawnPointData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			base.Serialize(_writer, "SpawnCount", this.SpawnCount);
			base.Serialize(_writer, "SpawnDelaySec", this.SpawnDelaySec);
		}
	}
}

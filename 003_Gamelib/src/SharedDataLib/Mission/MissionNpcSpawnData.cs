/*
 * A spawn node that adds an NPC type guid to the base and IsMimic values. Its handler is the last
 * of three in the chain MissionBaseData, MissionSpawnEntityData, then this class. It keeps the
 * guid in a static until the constructor body takes it and resets the static to null.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionNpcSpawnData : MissionSpawnEntityData
	{
		public string TypeGuid;

		private static string sTypeGuid;

		private MissionNpcSpawnData(XmlReader _node) : base(_node, MissionNpcSpawnData.OnReadElement)
		{
			this.TypeGuid = MissionNpcSpawnData.sTypeGuid;
			MissionNpcSpawnData.sTypeGuid = null;
		}

		public MissionNpcSpawnData()
		{
		}

		public static void InitializeFactory()
		{
			MissionNpcSpawnData.s_DeserializationFactory.Add(typeof(MissionNpcSpawnData).Name, delegate(XmlReader _reader)
			{
				return new MissionNpcSpawnData(_reader);
			});
			MissionNpcSpawnData.s_SerializationFactory.Add(typeof(MissionNpcSpawnData).Name, delegate(MissionDataSerializer serializer, XmlWriter writer)
			{
				MissionNpcSpawnData missionNpcSpawnData = serializer as MissionNpcSpawnData;
				if (missionNpcSpawnData != null)
				{
					missionNpcSpawnData.Serialize(writer);
				}
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionNpcSpawnData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			// A null TypeGuid writes no attribute and reads back as null.
			base.Serialize(_writer, "TypeGuid", this.TypeGuid);
		}

		/// <summary>
		/// Takes "TypeGuid" from an attribute value or element text; any other name is dropped.
		/// </summary>
		private static void OnReadElement(string name, XmlReader content)
		{
			if (name != null)
			{
				if (!(name == "TypeGuid"))
				{
					return;
				}
				MissionNpcSpawnData.sTypeGuid = MissionDataSerializer.ReadString(content);
			}
		}
	}
}

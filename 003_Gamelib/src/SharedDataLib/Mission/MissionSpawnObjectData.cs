/*
 * A spawn node that adds an object type guid to the base and IsMimic values. OnReadElement gathers
 * the guid into a static during the base read. The constructor body takes it and resets the static
 * to null, so the next node starts without a guid.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionSpawnObjectData : MissionSpawnEntityData
	{
		public string TypeGuid;

		private static string sTypeGuid;

		private MissionSpawnObjectData(XmlReader _node) : base(_node, MissionSpawnObjectData.OnReadElement)
		{
			this.TypeGuid = MissionSpawnObjectData.sTypeGuid;
			MissionSpawnObjectData.sTypeGuid = null;
		}

		public MissionSpawnObjectData()
		{
		}

		public static void InitializeFactory()
		{
			MissionSpawnObjectData.s_DeserializationFactory.Add(typeof(MissionSpawnObjectData).Name, delegate(XmlReader _reader)
			{
				return new MissionSpawnObjectData(_reader);
			});
			MissionSpawnObjectData.s_SerializationFactory.Add(typeof(MissionSpawnObjectData).Name, delegate(MissionDataSerializer serializer, XmlWriter writer)
			{
				MissionSpawnObjectData missionSpawnObjectData = serializer as MissionSpawnObjectData;
				if (missionSpawnObjectData != null)
				{
					missionSpawnObjectData.Serialize(writer);
				}
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionSpawnObjectData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			// Left out of the output while TypeGuid is null; reading such a node gives null again.
			base.Serialize(_writer, "TypeGuid", this.TypeGuid);
		}

		/// <summary>
		/// Takes "TypeGuid" from an attribute value or element text and ignores other names.
		/// </summary>
		private static void OnReadElement(string name, XmlReader content)
		{
			if (name != null)
			{
				if (!(name == "TypeGuid"))
				{
					return;
				}
				MissionSpawnObjectData.sTypeGuid = MissionDataSerializer.ReadString(content);
			}
		}
	}
}

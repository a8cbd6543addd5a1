/*
 * A mission node that adds one type guid string to the base values. The guid is read through
 * OnReadElement into a static and written as a "TypeGuid" attribute, which is left out while the
 * guid is null.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionCodexEntryData : MissionBaseData
	{
		/// <summary>
		/// Reset to null after each read, so a node without TypeGuid never takes the previous
		/// node's value.
		/// </summary>
		private static string sTypeGuid;

		private string m_TypeGuid;

		/// <summary>
		/// There is no getter; only the writer reads the value back.
		/// </summary>
		public string TypeGuid
		{
			set
			{
				this.m_TypeGuid = value;
			}
		}

		private MissionCodexEntryData(XmlReader _node) : base(_node, MissionCodexEntryData.OnReadElement)
		{
			this.m_TypeGuid = MissionCodexEntryData.sTypeGuid;
			MissionCodexEntryData.sTypeGuid = null;
		}

		public MissionCodexEntryData()
		{
		}

		public static void InitializeFactory()
		{
			MissionCodexEntryData.s_DeserializationFactory.Add(typeof(MissionCodexEntryData).Name, delegate(XmlReader _reader)
			{
				return new MissionCodexEntryData(_reader);
			});
			MissionCodexEntryData.s_SerializationFactory.Add(typeof(MissionCodexEntryData).Name, delegate(MissionDataSerializer serializer, XmlWriter writer)
			{
				MissionCodexEntryData missionCodexEntryData = serializer as MissionCodexEntryData;
				if (missionCodexEntryData != null)
				{
					missionCodexEntryData.Serialize(writer);
				}
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionCodexEntryData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			base.Serialize(_writer, "TypeGuid", this.m_TypeGuid);
		}

		/// <summary>
		/// Takes the guid from an attribute value or element text; other names fall through unused.
		/// </summary>
		private static void OnReadElement(string name, XmlReader content)
		{
			if (name != null)
			{
				if (!(name == "TypeGuid"))
				{
					return;
				}
				MissionCodexEntryData.sTypeGuid = MissionDataSerializer.ReadString(content);
			}
		}
	}
}

/*
 * A mission node that carries one achievement string next to the base values. Reading goes through
 * OnReadElement, which stores the value in a static while the base constructor parses the node.
 * The constructor body then takes the value and resets the static to null. Writing adds the value
 * as an "Achievement" attribute, which is left out when it is null.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionAchievementEntryData : MissionBaseData
	{
		/// <summary>
		/// Static because the handler runs inside the base constructor, before this instance can be
		/// reached from it.
		/// </summary>
		private static string sAchievement;

		private string m_Achievement;

		private MissionAchievementEntryData(XmlReader _node) : base(_node, MissionAchievementEntryData.OnReadElement)
		{
			this.m_Achievement = MissionAchievementEntryData.sAchievement;
			MissionAchievementEntryData.sAchievement = null;
		}

		public MissionAchievementEntryData()
		{
		}

		/// <summary>
		/// Write-only from outside; the value leaves the object only through Serialize.
		/// </summary>
		public string Achievement
		{
			set
			{
				this.m_Achievement = value;
			}
		}

		public static void InitializeFactory()
		{
			MissionAchievementEntryData.s_DeserializationFactory.Add(typeof(MissionAchievementEntryData).Name, delegate(XmlReader _reader)
			{
				return new MissionAchievementEntryData(_reader);
			});
			MissionAchievementEntryData.s_SerializationFactory.Add(typeof(MissionAchievementEntryData).Name, delegate(MissionDataSerializer _obj, XmlWriter _writer)
			{
				MissionAchievementEntryData missionAchievementEntryData = _obj as MissionAchievementEntryData;
				if (missionAchievementEntryData != null)
				{
					missionAchievementEntryData.Serialize(_writer);
				}
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionAchievementEntryData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			base.Serialize(_writer, "Achievement", this.m_Achievement);
		}

		private static void OnReadElement(string name, XmlReader content)
		{
			if (name != null)
			{
				if (!(name == "Achievement"))
				{
					return;
				}
				MissionAchievementEntryData.sAchievement = MissionDataSerializer.ReadString(content);
			}
		}
	}
}

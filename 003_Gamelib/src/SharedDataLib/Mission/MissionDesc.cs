/*
 * A plain description of one mission: texts, category enums, crowd settings and identity (guid,
 * base name and generation time). It can be filled from a mission element's attributes with Read,
 * copied from another instance, or built by MissionRootData from XML.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace SharedDataLib.Mission
{
	[Serializable]
	public class MissionDesc
	{
		public string Description;

		public string ShortDescription;

		public string Name;

		public string FlavorText;

		public string BriefingText;

		public string DebriefingText;

		public AcierProtocol.EMissionType MissionType;

		public AcierProtocol.EObjectiveType ObjectiveType;

		public AcierProtocol.EMood Mood;

		public AcierProtocol.EEra Age;

		public AcierProtocol.ERegion Region;

		public int DifficultyLevel;

		public bool Hidden;

		public int CrowdDensity;

		public int MaxCrowdEntities;

		private DateTime m_GenerationTime;

		private string m_GUID;

		private string m_BaseName;

		private string m_MissionUrl;

		private string m_Scene;

		/// <summary>
		/// The setter is internal, so only this assembly, for example MissionRootData, can change
		/// the time.
		/// </summary>
		public DateTime GenerationTime
		{
			get
			{
				return this.m_GenerationTime;
			}
			internal set
			{
				this.m_GenerationTime = value;
			}
		}

		public string GUID
		{
			get
			{
				return this.m_GUID;
			}
			set
			{
				this.m_GUID = value;
			}
		}

		public string BaseName
		{
			get
			{
				return this.m_BaseName;
			}
			set
			{
				this.m_BaseName = value;
			}
		}

		[XmlIgnore]
		public string MissionUrl
		{
			set
			{
				this.m_MissionUrl = value;
			}
		}

		[XmlIgnore]
		public string Scene
		{
			get
			{
				return this.m_Scene;
			}
			set
			{
				this.m_Scene = value;
			}
		}

		public MissionDesc()
		{
		}

		public MissionDesc(XmlNode _missionNode)
		{
			this.Read(_missionNode);
		}

		/// <summary>
		/// Copies the identity, the time and every public field; Scene and MissionUrl stay null in
		/// the copy.
		/// </summary>
		public MissionDesc(MissionDesc _other)
		{
			this.m_GUID = _other.m_GUID;
			this.m_BaseName = _other.m_BaseName;
			this.m_GenerationTime = _other.m_GenerationTime;
			this.Description = _other.Description;
			this.ShortDescription = _other.ShortDescription;
			this.Name = _other.Name;
			this.FlavorText = _other.FlavorText;
			this.BriefingText = _other.BriefingText;
			this.DebriefingText = _other.DebriefingText;
			this.MissionType = _other.MissionType;
			this.ObjectiveType = _other.ObjectiveType;
			this.Mood = _other.Mood;
			this.Age = _other.Age;
			this.Region = _other.Region;
			this.DifficultyLevel = _other.DifficultyLevel;
			this.Hidden = _other.Hidden;
			this.CrowdDensity = _other.CrowdDensity;
			this.MaxCrowdEntities = _other.MaxCrowdEntities;
		}

		public void Read(XmlNode _missionNode)
		{
			// A missing guid attribute gives an empty string, not null.
			this.m_GUID = ((!(_missionNode.Attributes.GetNamedItem("guid") == null)) ? _missionNode.Attributes.GetNamedItem("guid").Value : "");
			this.m_BaseName = _missionNode.Name;
			// TryParse writes straight into the field. An absent or unreadable timestamp leaves
			// DateTime.MinValue, and a parsed one is turned to UTC, with a time that has no zone
			// taken as local.
			if (DateTime.TryParse((_missionNode.Attributes.GetNamedItem("timestamp") != null) ? _missionNode.Attributes.GetNamedItem("timestamp").Value : null, out this.m_GenerationTime))
			{
				this.m_GenerationTime = this.m_GenerationTime.ToUniversalTime();
			}
		}

		public void ResetGUID()
		{
			// A random guid in the 36-character hyphenated form.
			this.m_GUID = Guid.NewGuid().ToString();
		}
	}
}

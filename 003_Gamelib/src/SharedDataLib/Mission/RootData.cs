/*
 * The mission root node. It reads the mission description values from XML into a static staging
 * object. Once the base read is done, the constructor body builds a MissionDesc from them and
 * replaces the staging. Serialize writes that MissionDesc back as attributes after the base ones.
 * The public setters write into the same static staging object, not into MissionDesc. So a value
 * set through them reaches only the next MissionRootData read from XML, and only when that XML
 * does not hold the same name.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionRootData : MissionBaseData
	{
		/// <summary>
		/// One slot per description value. OnReadElement or the setters below fill it, and the
		/// whole object is replaced to empty it.
		/// </summary>
		private class Deserialized
		{
			internal AcierProtocol.EEra Age;

			internal string BriefingText;

			internal int CrowdDensity;

			internal string DebriefingText;

			internal string Desc;

			internal int DifficultyLevel;

			internal string FlavorText;

			internal DateTime GenerationTime;

			internal string GUID;

			internal string BaseName;

			internal bool Hidden;

			internal int MaxCrowdEntities;

			internal AcierProtocol.EMissionType MissionType;

			internal AcierProtocol.EMood Mood;

			internal string Name;

			internal AcierProtocol.EObjectiveType ObjectiveType;

			internal AcierProtocol.ERegion Region;

			internal string Scene;

			internal string ShortDescription;
		}

		/// <summary>
		/// Shared by every MissionRootData, so reads must not overlap. Values set through the
		/// setters stay here until the next read takes them.
		/// </summary>
		private static MissionRootData.Deserialized sData = new MissionRootData.Deserialized();

		/// <summary>
		/// Null after the public constructor; Serialize dereferences it, so it must be set first.
		/// </summary>
		public MissionDesc MissionDesc;

		public MissionRootData()
		{
		}

		private MissionRootData(XmlReader _node) : base(_node, MissionRootData.OnReadElement)
		{
			// Taken into a local because the whole staging object is replaced at the end of this
			// body.
			MissionRootData.Deserialized data = MissionRootData.sData;
			this.MissionDesc = new MissionDesc();
			this.MissionDesc.BaseName = data.BaseName;
			this.MissionDesc.GUID = data.GUID;
			// DateTime.MinValue when the XML has no parseable GenerationTime.
			this.MissionDesc.GenerationTime = data.GenerationTime;
			this.MissionDesc.Description = data.Desc;
			this.MissionDesc.ShortDescription = data.ShortDescription;
			this.MissionDesc.Name = data.Name;
			this.MissionDesc.BriefingText = data.BriefingText;
			this.MissionDesc.DebriefingText = data.DebriefingText;
			this.MissionDesc.Scene = data.Scene;
			this.MissionDesc.FlavorText = data.FlavorText;
			// Names absent from the XML give null strings, 0 numbers and false here.
			this.MissionDesc.Hidden = data.Hidden;
			this.MissionDesc.MissionType = data.MissionType;
			this.MissionDesc.ObjectiveType = data.ObjectiveType;
			this.MissionDesc.DifficultyLevel = data.DifficultyLevel;
			this.MissionDesc.Region = data.Region;
			this.MissionDesc.Age = data.Age;
			this.MissionDesc.Mood = data.Mood;
			this.MissionDesc.CrowdDensity = data.CrowdDensity;
			this.MissionDesc.MaxCrowdEntities = data.MaxCrowdEntities;
			// Replaced so that the next read, and the setters, start from empty values.
			MissionRootData.sData = new MissionRootData.Deserialized();
		}

		/// <summary>
		/// Each setter below writes the shared staging object, not this instance's MissionDesc.
		/// </summary>
		public AcierProtocol.EEra Age
		{
			set
			{
				MissionRootData.sData.Age = value;
			}
		}

		public string BriefingText
		{
			set
			{
				MissionRootData.sData.BriefingText = value;
			}
		}

		public int CrowdDensity
		{
			set
			{
				MissionRootData.sData.CrowdDensity = value;
			}
		}

		public string DebriefingText
		{
			set
			{
				MissionRootData.sData.DebriefingText = value;
			}
		}

		public string Desc
		{
			set
			{
				MissionRootData.sData.Desc = value;
			}
		}

		public int DifficultyLevel
		{
			set
			{
				MissionRootData.sData.DifficultyLevel = value;
			}
		}

		public string FlavorText
		{
			set
			{
				MissionRootData.sData.FlavorText = value;
			}
		}

		private DateTime GenerationTime
		{
			set
			{
				MissionRootData.sData.GenerationTime = value;
			}
		}

		public string GUID
		{
			set
			{
				MissionRootData.sData.GUID = value;
			}
		}

		public string BaseName
		{
			set
			{
				MissionRootData.sData.BaseName = value;
			}
		}

		public bool Hidden
		{
			set
			{
				MissionRootData.sData.Hidden = value;
			}
		}

		public int MaxCrowdEntities
		{
			set
			{
				MissionRootData.sData.MaxCrowdEntities = value;
			}
		}

		public AcierProtocol.EMissionType MissionType
		{
			set
			{
				MissionRootData.sData.MissionType = value;
			}
		}

		public AcierProtocol.EMood Mood
		{
			set
			{
				MissionRootData.sData.Mood = value;
			}
		}

		public string Name
		{
			set
			{
				MissionRootData.sData.Name = value;
			}
		}

		public AcierProtocol.EObjectiveType ObjectiveType
		{
			set
			{
				MissionRootData.sData.ObjectiveType = value;
			}
		}

		public AcierProtocol.ERegion Region
		{
			set
			{
				MissionRootData.sData.Region = value;
			}
		}

		public string Scene
		{
			set
			{
				MissionRootData.sData.Scene = value;
			}
		}

		public string ShortDescription
		{
			set
			{
				MissionRootData.sData.ShortDescription = value;
			}
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionRootData).Name;
			}
		}

		public static void InitializeFactory()
		{
			// Registered under "MissionRootData", so that must be the element name of the root
			// node in the XML.
			MissionRootData.s_DeserializationFactory.Add(typeof(MissionRootData).Name, (XmlReader _reader) => new MissionRootData(_reader));
			MissionRootData.s_SerializationFactory.Add(typeof(MissionRootData).Name, delegate(MissionDataSerializer obj, XmlWriter writer)
			{
				(obj as MissionRootData).Serialize(writer);
			});
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			// Null strings, such as an unset Scene, are left out and read back as null.
			base.Serialize(_writer, "BaseName", this.MissionDesc.BaseName);
			base.Serialize(_writer, "GUID", this.MissionDesc.GUID);
			// Goes through the UTC writer. The result is a Z-suffixed text, which the reader's
			// TryParse and ToUniversalTime turn back into the same instant.
			base.Serialize(_writer, "GenerationTime", this.MissionDesc.GenerationTime);
			base.Serialize(_writer, "Desc", this.MissionDesc.Description);
			base.Serialize(_writer, "ShortDescription", this.MissionDesc.ShortDescription);
			base.Serialize(_writer, "Name", this.MissionDesc.Name);
			base.Serialize(_writer, "BriefingText", this.MissionDesc.BriefingText);
			base.Serialize(_writer, "DebriefingText", this.MissionDesc.DebriefingText);
			base.Serialize(_writer, "Scene", this.MissionDesc.Scene);
			base.Serialize(_writer, "FlavorText", this.MissionDesc.FlavorText);
			base.Serialize(_writer, "Hidden", this.MissionDesc.Hidden);
			// MissionType alone is written as a long and read with ReadLong; the other enums and
			// numbers are ints, read with ReadEnum or ReadInt.
			base.Serialize(_writer, "MissionType", new long?((long)this.MissionDesc.MissionType));
			base.Serialize(_writer, "ObjectiveType", new int?((int)this.MissionDesc.ObjectiveType));
			base.Serialize(_writer, "DifficultyLevel", new int?(this.MissionDesc.DifficultyLevel));
			base.Serialize(_writer, "Region", new int?((int)this.MissionDesc.Region));
			base.Serialize(_writer, "Age", new int?((int)this.MissionDesc.Age));
			base.Serialize(_writer, "Mood", new int?((int)this.MissionDesc.Mood));
			base.Serialize(_writer, "CrowdDensity", new int?(this.MissionDesc.CrowdDensity));
			base.Serialize(_writer, "MaxCrowdEntities", new int?(this.MissionDesc.MaxCrowdEntities));
		}

		/// <summary>
		/// The name is compared case-sensitively against each value in turn; a null or unknown name
		/// matches nothing and is ignored.
		/// </summary>
		private static void OnReadElement(string name, XmlReader content)
		{
			if (name == "BaseName")
			{
				MissionRootData.sData.BaseName = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "GUID")
			{
				MissionRootData.sData.GUID = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "GenerationTime")
			{
				DateTime generationTime;
				// An unparseable time is skipped, and the staged value stays as it was. A parsed
				// time is turned to UTC, so a "Z" time keeps its instant and a time with no zone
				// is taken as local.
				if (DateTime.TryParse(MissionDataSerializer.ReadString(content), out generationTime))
				{
					MissionRootData.sData.GenerationTime = generationTime.ToUniversalTime();
				}
				return;
			}
			if (name == "Desc")
			{
				MissionRootData.sData.Desc = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "ShortDescription")
			{
				MissionRootData.sData.ShortDescription = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "Name")
			{
				MissionRootData.sData.Name = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "BriefingText")
			{
				MissionRootData.sData.BriefingText = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "DebriefingText")
			{
				MissionRootData.sData.DebriefingText = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "Scene")
			{
				MissionRootData.sData.Scene = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "FlavorText")
			{
				MissionRootData.sData.FlavorText = MissionDataSerializer.ReadString(content);
				return;
			}
			if (name == "Hidden")
			{
				MissionRootData.sData.Hidden = MissionDataSerializer.ReadBool(content);
				return;
			}
			if (name == "MissionType")
			{
				// Cast from the long without a check, as the enums below are cast from int.
				MissionRootData.sData.MissionType = (AcierProtocol.EMissionType)MissionDataSerializer.ReadLong(content);
				return;
			}
			if (name == "ObjectiveType")
			{
				MissionRootData.sData.ObjectiveType = (AcierProtocol.EObjectiveType)MissionDataSerializer.ReadEnum(content);
				return;
			}
			if (name == "DifficultyLevel")
			{
				MissionRootData.sData.DifficultyLevel = MissionDataSerializer.ReadInt(content);
				return;
			}
			if (name == "Region")
			{
				MissionRootData.sData.Region = (AcierProtocol.ERegion)MissionDataSerializer.ReadEnum(content);
				return;
			}
			if (name == "Age")
			{
				MissionRootData.sData.Age = (AcierProtocol.EEra)MissionDataSerializer.ReadEnum(content);
				return;
			}
			if (name == "Mood")
			{
				MissionRootData.sData.Mood = (AcierProtocol.EMood)MissionDataSerializer.ReadEnum(content);
				return;
			}
			if (name == "CrowdDensity")
			{
				// CrowdDensity and MaxCrowdEntities are plain ints, with no range check here.
				MissionRootData.sData.CrowdDensity = MissionDataSerializer.ReadInt(content);
				return;
			}
			if (name == "MaxCrowdEntities")
			{
				MissionRootData.sData.MaxCrowdEntities = MissionDataSerializer.ReadInt(content);
			}
		}
	}
}

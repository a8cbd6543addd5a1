/*
 * Database entry stored as CodexDefinition for one codex page: picture and thumbnail resources,
 * header and body localisation keys, an era, and enums for entry type, layout and page structure.
 * Every property is write-only, so the values leave only through Serialize, and ClearCache
 * releases the two image resources.
 */
using AcierProtocol;
using Database;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Database
{
	[global::Database.Database("CodexDefinition")]
	public class CodexDefinition : DBEntry
	{
		/// <summary>
		/// Serialize stores these enums as 32-bit numbers, so member order fixes the stored values;
		/// add new members only at the end.
		/// </summary>
		public enum EEntryType
		{
			Characters,
			Locations,
			Story,
			History,
			EraHeader,
			CategoryHeader
		}

		public enum ELayout
		{
			Banner,
			LeftPicture,
			Landscape,
			Landscape_cutout,
			Portrait,
			Plain_Text
		}

		public enum EStructureType
		{
			Entry,
			CategoryOverview,
			EraOverview,
			StartingPage
		}

		private UnityResource m_Picture;

		private UnityResource m_Thumbnail;

		/// <summary>
		/// Both keys start as objects with key -1, so they are not null before any read.
		/// </summary>
		private LocaKey m_HeaderLocaKey = new LocaKey();

		private LocaKey m_BodyLocaKey = new LocaKey();

		private EEra m_Era;

		private EEntryType m_EntryType;

		private ELayout m_Layout;

		private EStructureType m_StructureType;

		public UnityResource Picture
		{
			set
			{
				m_Picture = value;
			}
		}

		public UnityResource Thumbnail
		{
			set
			{
				m_Thumbnail = value;
			}
		}

		public LocaKey HeaderLocaKey
		{
			set
			{
				m_HeaderLocaKey = value;
			}
		}

		public LocaKey BodyLocaKey
		{
			set
			{
				m_BodyLocaKey = value;
			}
		}

		public EEra Age
		{
			set
			{
				m_Era = value;
			}
		}

		public EEntryType EntryType
		{
			set
			{
				m_EntryType = value;
			}
		}

		public ELayout Layout
		{
			set
			{
				m_Layout = value;
			}
		}

		public EStructureType StructureType
		{
			set
			{
				m_StructureType = value;
			}
		}

		public CodexDefinition(AssetBundleData.AssetBundleInfo _assetBundleInfo)
			: base(_assetBundleInfo)
		{
		}

		public override void Serialize(DataSerializerBase _s)
		{
			_s.Serialize(ref m_Picture);
			_s.Serialize(ref m_Thumbnail);
			// The body key comes before the header key, the reverse of the declarations; the read
			// order must match the data files.
			_s.Serialize(ref m_BodyLocaKey);
			_s.Serialize(ref m_HeaderLocaKey);
			_s.Serialize32(ref m_Era);
			_s.Serialize32(ref m_EntryType);
			_s.Serialize32(ref m_Layout);
			_s.Serialize32(ref m_StructureType);
		}

		public override void ClearCache()
		{
			if (m_Picture != null)
			{
				m_Picture.ClearCache();
			}
			if (m_Thumbnail != null)
			{
				m_Thumbnail.ClearCache();
			}
		}
	}
}

/*
 * Base of every database entry, which carries a game id, the asset bundle info it came from, a
 * name and a status. Loaders create an entry by its class-type number through the factory; Read
 * then takes the id and hands the rest to the virtual Serialize, which subclasses override with
 * their own fields. NewFromFile does the same for one entry kept as XML in a resource.
 * LightWeightMode is a single flag shared by all entries, and GameID reads it to skip storing guid
 * strings.
 */
using System;
using System.Xml.Linq;
using SharedBaseLib.BBSerialization;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Database
{
	public class DBEntry
	{
		public enum EStatus
		{
			Production,
			Obsolete,
			WorkInProgress
		}

		private static bool s_lightWeightMode;

		private GameID m_GameID;

		private AssetBundleData.AssetBundleInfo m_AssetBundleInfo;

		private string m_Name;

		private EStatus m_Status;

		public static bool LightWeightMode
		{
			get
			{
				return s_lightWeightMode;
			}
			set
			{
				s_lightWeightMode = value;
			}
		}

		public GameID GameID
		{
			get
			{
				return m_GameID;
			}
			protected set
			{
				m_GameID = value;
			}
		}

		public AssetBundleData.AssetBundleInfo AssetBundleInfo
		{
			get
			{
				return m_AssetBundleInfo;
			}
			private set
			{
				m_AssetBundleInfo = value;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public EStatus Status
		{
			set
			{
				m_Status = value;
			}
		}

		public DBEntry(AssetBundleData.AssetBundleInfo _assetBundleInfo)
		{
			AssetBundleInfo = _assetBundleInfo;
		}

		public DBEntry()
		{
		}

		/// <summary>
		/// Copies the status, id and name from another entry, with the bundle info given here.
		/// </summary>
		protected DBEntry(AssetBundleData.AssetBundleInfo _assetBundleInfo, DBEntry _entry)
		{
			AssetBundleInfo = _assetBundleInfo;
			m_Status = _entry.m_Status;
			m_GameID = _entry.GameID;
			m_Name = _entry.m_Name;
		}

		public virtual void ClearCache()
		{
		}

		/// <summary> The first entry of the data file at the resource path (written as the database files are), or null when there is none </summary>
		public static DBEntry NewFromFile(string _path)
		{
			// Returns null when the resource is missing or is not a TextAsset, because the as cast
			// then gives null.
			UnityEngine.TextAsset file = BBResources.Load(_path) as UnityEngine.TextAsset;
			if (file == null)
			{
				return null;
			}
			using (XmlDataReader reader = new XmlDataReader(XDocument.Parse(file.text).Root))
			{
				ushort classType;
				if (!DataSerializer.ReadClassType(reader, out classType))
				{
					return null;
				}
				// The direct cast throws if the factory's class type is not a DBEntry.
				DBEntry entry = (DBEntry)EnumeratedDataClassTypeFactory.Instance.Instantiate(classType);
				entry.Read(reader);
				return entry;
			}
		}

		/// <summary> Reads the entry the reader is at (its id too) and moves the reader past it </summary>
		public void Read(IDataReader _reader)
		{
			DataSerializer.ReadData(_reader, "Definitions.GameID", out m_GameID);
			DataSerializer.ReadEntry(_reader, Serialize);
		}

		public virtual void Serialize(DataSerializerBase _s)
		{
			_s.Serialize32(ref m_Status);
			_s.Serialize(ref m_Name);
		}
	}
}

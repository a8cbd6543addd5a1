/*
 * Loads the game's database and looks entries up by game id. In high quality the core file goes
 * whole into one dictionary. In the other qualities a sub-database is made for each type in
 * s_SubDbTypes and the lod file is split among them; entries of other types are skipped, and asset
 * bundle infos matching the objects bundle's quality are collected. Lookups use the dictionary
 * when it exists and otherwise search the sub-databases. Each constructed database becomes the
 * static Instance.
 */
using System;
using Assets.Scripts.Database;
using SharedBaseLib.BBSerialization;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Database
{
	public class GameDB
	{
		/// <summary>
		/// Entries of one entry type keyed by game id, named after the type's Database attribute.
		/// m_data is internal so GameDB can fill it directly while loading.
		/// </summary>
		public class SubDB
		{
			internal BBDictionary<GameID, DBEntry> m_data;

			private string m_dbName;

			private Type m_type;

			public string Name
			{
				get
				{
					return m_dbName;
				}
				private set
				{
					m_dbName = value;
				}
			}

			public Type Type
			{
				get
				{
					return m_type;
				}
				private set
				{
					m_type = value;
				}
			}

			public SubDB(string _name, Type _type)
			{
				Name = _name;
				Type = _type;
				m_data = new BBDictionary<GameID, DBEntry>();
			}

			/// <summary> The entry with this id, or null when this database has none </summary>
			public DBEntry Get(GameID _id)
			{
				return m_data.GetDefault(_id);
			}

			/// <summary> True when the entry is the group itself and this database holds it </summary>
			public bool IsEntryOf(GameID _group, GameID _entry)
			{
				return _entry == _group && m_data.ContainsKey(_entry);
			}
		}

		/// <summary> The id of no entry (the id of <see cref="GameID.Invalid"/>) </summary>
		public const int InvalidID = 0;

		/// <summary>
		/// Set only in high quality; lookups use it whenever it is not null, and m_subDBs then
		/// stays empty.
		/// </summary>
		private BBDictionary<GameID, DBEntry> m_dictionary;

		private BBDictionary<Type, SubDB> m_subDBs;

		/// <summary>
		/// Null in high quality; otherwise it holds bundle infos keyed by name hash, keeping only
		/// those that match the objects bundle's quality.
		/// </summary>
		private BBDictionary<int, AssetBundleData.AssetBundleInfo> m_assetBundleInfos;

		/// <summary>
		/// Types that get a sub-database outside high quality. Each needs a Database attribute or
		/// CreateSubDBs throws, and entries of types not listed here are skipped while loading.
		/// </summary>
		private static readonly Type[] s_SubDbTypes = new Type[40]
		{
			typeof(ModelDefinition),
			typeof(ObjectDefinition),
			typeof(MaterialDef),
			typeof(ShaderDef),
			typeof(ColorDef),
			typeof(ColorTableDef),
			typeof(HairpieceDef),
			typeof(ButtonDef),
			typeof(SplashScreenDef),
			typeof(CameraDefinition),
			typeof(HumanoidDef),
			typeof(HeadDef),
			typeof(AudioControllerDef),
			typeof(BarberDef),
			typeof(AudioMixingGroupDef),
			typeof(AudioMixStateDef),
			typeof(EffectPackage),
			typeof(GraphicSetting),
			typeof(HeightCameraDistanceCurveDef),
			typeof(TriggerableCameraDefinition),
			typeof(TriggerableCameraListDef),
			typeof(HitboxDef),
			typeof(ExploreCameraDef),
			typeof(CodexDefinition),
			typeof(MissionDefinition),
			typeof(SegmentDefinition),
			typeof(NavigationPointDefinition),
			typeof(UnityMovieDefinition),
			typeof(AssaCharacterCameraDefinition),
			typeof(FightRadiusDefinition),
			typeof(AnimatorDef),
			typeof(TrapDef),
			typeof(IfbAtlasDefinition),
			typeof(AssaEnemyListDefinition),
			typeof(AssaWeaponListDefinition),
			typeof(AssaTrapListDefinition),
			typeof(AssaTalentListDefinition),
			typeof(AssaGameSettingDefinition),
			typeof(AssaCraftingRecipeDefinition),
			typeof(DownloadScreenDef)
		};

		private static GameDB s_Instance;

		/// <summary> The database opened last (the game's database) </summary>
		public static GameDB Instance
		{
			get { return s_Instance; }
		}

		public GameDB(string _filename, AssetBundleData.AssetBundleInfo.EQuality _quality)
		{
			// Set before loading, so Instance already points here while the file is read, even if
			// reading throws.
			s_Instance = this;
			if (_quality == AssetBundleData.AssetBundleInfo.EQuality.High)
			{
				m_subDBs = new BBDictionary<Type, SubDB>();
				m_dictionary = new BBDictionary<GameID, DBEntry>();
				// Plain concatenation: a prefix "Data/" gives "Data/core.database", so a folder
				// prefix needs its trailing separator.
				string path = _filename + "core.database";
				DataSerializer.Read(path, delegate(IDataReader _reader)
				{
					ushort classType;
					GameID key;
					// Stops at the first entry that lacks a class type or an id; a later entry
					// with a repeated id overwrites the earlier one.
					while (DataSerializer.ReadClassType(_reader, out classType) && DataSerializer.ReadData<GameID>(_reader, "Definitions.GameID", out key))
					{
						DBEntry dBEntry = (DBEntry)EnumeratedDataClassTypeFactory.Instance.Instantiate(classType);
						dBEntry.Read(_reader);
						m_dictionary[key] = dBEntry;
					}
				});
			}
			else
			{
				m_assetBundleInfos = new BBDictionary<int, AssetBundleData.AssetBundleInfo>();
				CreateSubDBs(s_SubDbTypes);
				AssetBundleData.AssetBundleInfo objectsAssetBundleInfo = AssetBundleData.AssetBundleInfo.GetObjectsAssetBundleInfo(_quality);
				DataSerializer.Read(_filename + "lod.database", delegate(IDataReader _reader)
				{
					ushort classType2;
					while (DataSerializer.ReadClassType(_reader, out classType2))
					{
						GameID key2;
						// In this mode a class type without an id throws and ends loading, whereas
						// high quality stops quietly.
						if (!DataSerializer.ReadData<GameID>(_reader, "Definitions.GameID", out key2))
						{
							throw new UnsupportedModuleException(EModuleKind.GameDB_UBCO, string.Format("{0}.GetEntryCount (DBEntry is not loaded yet)", GetType().ToString()));
						}
						DBEntry dBEntry2 = (DBEntry)EnumeratedDataClassTypeFactory.Instance.Instantiate(classType2);
						Type type = DataClassTypeFactory.Instance[classType2];
						Type databaseEntryType = AssetBundleData.AssetBundleInfo.GetDatabaseEntryType(type);
						// Maps the class type number to a type, then to its sub-database type; the
						// result is null when that type has no sub-database.
						SubDB subDB = m_subDBs.GetDefault(databaseEntryType);
						if (subDB != null)
						{
							dBEntry2.Read(_reader);
							// The first entry with a given id is kept, whereas in high quality the
							// last one wins.
							if (!subDB.m_data.ContainsKey(key2))
							{
								subDB.m_data.Add(key2, dBEntry2);
							}
						}
						else
						{
							// Skips the entry without reading it. The Position getter runs before
							// the length is read, so the length counts from the start of the
							// length field: position 100 with a length of 40 moves to 140.
							_reader.Position += _reader.ReadInt32USE();
						}
						if (type == typeof(AssetBundleData.AssetBundleInfo))
						{
							AssetBundleData.AssetBundleInfo item = dBEntry2 as AssetBundleData.AssetBundleInfo;
							// A later info with the same name hash replaces the earlier one.
							if (item.Quality == objectsAssetBundleInfo.Quality)
							{
								m_assetBundleInfos[item.BundleNameHash] = item;
							}
						}
					}
				});
			}
		}

		private void CreateSubDBs(Type[] _dbEntryTypes)
		{
			m_subDBs = new BBDictionary<Type, SubDB>();
			foreach (Type type in _dbEntryTypes)
			{
				DatabaseAttribute dBName = AssetBundleData.AssetBundleInfo.GetDBName(type);
				if (dBName == null)
				{
					throw new MissingMemberException(string.Format("Type {0} is missing Database attribute - unable to create Database", type.ToString()));
				}
				m_subDBs.Add(type, new SubDB(AssetBundleData.AssetBundleInfo.GetDBName(type).Name, type));
				if (type == typeof(AssetBundleData.AssetBundleInfo))
				{
					m_assetBundleInfos = new BBDictionary<int, AssetBundleData.AssetBundleInfo>();
				}
			}
		}

		/// <summary> The entry with this id, or null when the database has none </summary>
		public DBEntry GetEntry(GameID _id)
		{
			if (m_dictionary != null)
			{
				return m_dictionary.GetDefault(_id);
			}
			// Sub-databases are searched in m_subDBs's own order, and the first hit wins.
			foreach (SubDB subDB in m_subDBs.Values)
			{
				DBEntry entry = subDB.Get(_id);
				if (entry != null)
				{
					return entry;
				}
			}
			return null;
		}

		/// <summary> The entry of the id when the check accepts it (the check reports why not), else null </summary>
		public DBEntry GetEntry(GameID _id, Func<GameID, DBEntry, bool> _check)
		{
			// The check runs only for an entry that was found; if it returns false, the result
			// becomes null.
			DBEntry entry = GetEntry(_id);
			return entry != null && _check(_id, entry) ? entry : null;
		}

		/// <summary> The database of the entries of this type, or null when it isn't loaded </summary>
		/// <summary> The entry of the id as a <typeparamref name="T"/>; null when there is none or it is another kind </summary>
		public T GetDef<T>(GameID _id) where T : class
		{
			return GetEntry(_id) as T;
		}

		/// <summary>
		/// Returns null for any type in high quality, and otherwise for types outside s_SubDbTypes.
		/// </summary>
		public SubDB GetSubDB(Type _type)
		{
			return m_subDBs.GetDefault(_type);
		}

		/// <summary> The entries that are a <typeparamref name="T"/>, of the whole database </summary>
		public System.Collections.Generic.List<T> GetDefs<T>() where T : class
		{
			System.Collections.Generic.List<T> defs = new System.Collections.Generic.List<T>();
			if (m_dictionary != null)
			{
				foreach (DBEntry entry in m_dictionary.Values)
				{
					// The is test also matches subclasses of T, so GetDefs<DBEntry>() returns
					// every entry.
					if (entry is T)
					{
						defs.Add(entry as T);
					}
				}
				return defs;
			}
			foreach (SubDB subDB in m_subDBs.Values)
			{
				foreach (DBEntry entry in subDB.m_data.Values)
				{
					if (entry is T)
					{
						defs.Add(entry as T);
					}
				}
			}
			return defs;
		}

		public void Dump()
		{
		}

		public void ClearCachedResources()
		{
			// Walks only the high quality dictionary; outside high quality m_dictionary is null,
			// so this needs that mode.
			foreach (DBEntry value in m_dictionary.Values)
			{
				value.ClearCache();
			}
		}
	}
}

using System;
using SharedBaseLib.BBSerialization;

namespace Database
{
	/// <summary> A cache free game id that is valid across sessions and is as cheap as an integer pointer  </summary>
	public partial struct GameID
	{
		/// <summary>
		/// Invalid, Null and INVALID are all the default id: hash 0, no string, no parent. IsNull
		/// is true for each.
		/// </summary>
		public static readonly GameID Invalid = default(GameID);

		/// <summary> The id of nothing, as <see cref="Invalid"/> </summary>
		public static readonly GameID Null = default(GameID);

		/// <summary> The id of nothing, as <see cref="Invalid"/> </summary>
		public static readonly GameID INVALID = default(GameID);

		private static string s_emptyGuid = string.Empty;

		private int m_Guid;

		private DBEntry m_ParentDBEntry;

		private string m_GuidString;

		public int Guid
		{
			get
			{
				return m_Guid;
			}
			private set
			{
				m_Guid = value;
			}
		}

		/// <summary> The id as a number (its hash); setting it makes an id of that number </summary>
		public int Id
		{
			get
			{
				return m_Guid;
			}
			set
			{
				m_Guid = value;
			}
		}

		public DBEntry ParentDBEntry
		{
			get
			{
				return m_ParentDBEntry;
			}
			private set
			{
				m_ParentDBEntry = value;
			}
		}

		public string GuidString
		{
			get
			{
				return m_GuidString;
			}
			private set
			{
				m_GuidString = value;
			}
		}

		public GameID(string _guid, DBEntry _parent)
		{
			// The string constructor runs first so the hash is set even when lightweight mode
			// stops UpdateInfo from touching the string and hash.
			this = new GameID(_guid);
			UpdateInfo(_guid, _parent);
		}

		public GameID(GameID _default, DBEntry _parent)
		{
			// Only the default's string is carried over, and the hash is recomputed from it. The
			// parent always becomes _parent.
			this = new GameID(_default.GuidString);
			UpdateInfo(_default.m_GuidString, _parent);
		}

		public GameID(string _guid)
			: this()
		{
			GuidString = _guid;
			// The hash is derived from the string, so equal strings always give equal ids.
			Guid = CacheDataSerializer.GetStaticHashCode(_guid);
		}

		public GameID(int _guidHash)
			: this()
		{
			// Only the hash is set here. GuidString stays null, so converting such an id to a
			// string gives null.
			Guid = _guidHash;
		}

		/// <summary> True for the id of nothing </summary>
		public bool IsNull
		{
			get
			{
				// Zero is the null id. A string whose hash happens to be 0 also reads as null.
				return Guid == 0;
			}
		}

		/// <summary> The type of the database entry the id belongs to (null when it has none) </summary>
		public static Type GetType(GameID _id)
		{
			return _id.ParentDBEntry != null ? _id.ParentDBEntry.GetType() : null;
		}

		public static bool operator ==(GameID _a, GameID _b)
		{
			// Only the hash is compared. The string and parent entry play no part.
			return _a.Guid == _b.Guid;
		}

		public static bool operator !=(GameID _a, GameID _b)
		{
			return _a.Guid != _b.Guid;
		}

		/// <summary> True when the id has the guid hash (-1 stands for no id) </summary>
		public static bool operator ==(GameID _a, int _guidHash)
		{
			return _a.Guid == _guidHash;
		}

		public static bool operator !=(GameID _a, int _guidHash)
		{
			return _a.Guid != _guidHash;
		}

		/// <summary> The id as the data files and the local storage write it </summary>
		public static implicit operator string(GameID _id)
		{
			return _id.GuidString;
		}

		private void UpdateInfo(string _guidString, DBEntry _parentDBEntry)
		{
			// The parent is always set. The string and hash are refreshed only outside lightweight
			// mode.
			ParentDBEntry = _parentDBEntry;
			if (!DBEntry.LightWeightMode)
			{
				GuidString = _guidString;
				Guid = CacheDataSerializer.GetStaticHashCode(_guidString);
			}
		}
	}
}

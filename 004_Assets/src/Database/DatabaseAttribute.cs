/*
 * Attribute that names an entry class's database, which GameDB needs for each sub-database type,
 * plus LocaKey, a write-only key number that starts at -1.
 */
using System;
using SharedBaseLib.Serialization;

namespace Database
{
	[AttributeUsage(AttributeTargets.Class)]
	public class DatabaseAttribute : Attribute
	{
		private string m_Name;

		public string Name
		{
			get
			{
				return m_Name;
			}
			private set
			{
				m_Name = value;
			}
		}

		public DatabaseAttribute(string _name)
		{
			Name = _name;
		}
	}
	public class LocaKey
	{
		private int m_Key = -1;

		public int Key
		{
			set
			{
				m_Key = value;
			}
		}
	}
}

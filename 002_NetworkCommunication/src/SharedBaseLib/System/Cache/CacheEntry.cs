using System;

namespace SharedBaseLib.System.Cache
{
	/// <summary>
	/// What a cached asset bundle must be: the name it was built with.
	/// </summary>
	public class CacheEntry
	{
		readonly string m_name;

		public CacheEntry(string _name)
		{
			m_name = _name;
		}

		/// <summary>
		/// Whether a loaded bundle is the one expected; a bundle built without a name is taken as it is.
		/// </summary>
		public bool Validate(string _bundleName)
		{
			return string.IsNullOrEmpty(_bundleName) || string.Equals(_bundleName, m_name, StringComparison.OrdinalIgnoreCase);
		}
	}
}

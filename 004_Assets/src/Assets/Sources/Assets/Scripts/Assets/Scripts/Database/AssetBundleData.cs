using SharedBaseLib.System.Cache;

/// <summary>
/// The asset bundles of the game's data.
/// </summary>
public class AssetBundleData
{
	/// <summary>
	/// One asset bundle: its path under the content URL, the hash of its file (its version in the cache),
	/// and whether it is loaded only on demand (never unloaded by the asset bundle manager).
	/// </summary>
	public class AssetBundleInfo
	{
		public string SubPath { get; set; }
		public string FileHash { get; set; }
		public bool LoadOnDemand { get; set; }

		/// <summary>
		/// The bundle is built under the name of its file.
		/// </summary>
		public CacheEntry CacheEntry
		{
			get { return new CacheEntry(System.IO.Path.GetFileNameWithoutExtension(SubPath)); }
		}
	}
}

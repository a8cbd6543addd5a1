namespace FensaZa.AssetBundles
{
	/// <summary>
	/// Loads assets out of the asset bundles that <see cref="AssetBundleManager"/> holds.
	/// </summary>
	public static class AssetBundlesMgr
	{
		/// <summary>
		/// The asset with this name in a bundle that is already here (downloaded or cached); failed when it isn't.
		/// </summary>
		public static AsyncLoadResult<T> PreloadAssetBundleLocal<T>(string _name, AssetBundleData.AssetBundleInfo _bundleInfo)
			where T : UnityEngine.Object
		{
			return new AsyncLoadResult<T>(AssetBundleManager.Instance.Find(_bundleInfo), _name);
		}
	}
}

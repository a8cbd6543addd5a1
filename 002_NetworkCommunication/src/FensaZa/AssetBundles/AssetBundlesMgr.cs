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
			// Find returns null for a null info or for a bundle that was never requested, and the
			// result then reports Failed.
			return new AsyncLoadResult<T>(AssetBundleManager.Instance.Find(_bundleInfo), _name);
		}

		/// <summary>
		/// The prefabs with these names in a bundle that is already here, one per name (null where one is missing); null without names.
		/// </summary>
		public static UnityEngine.GameObject[] PreloadPrefabDataAsset(string[] _names, AssetBundleData.AssetBundleInfo _bundleInfo)
		{
			if (_names == null)
			{
				return null;
			}
			// One slot per name, in the same order. An empty array gives an empty result.
			UnityEngine.GameObject[] prefabs = new UnityEngine.GameObject[_names.Length];
			for (int i = 0; i < _names.Length; ++i)
			{
				AsyncLoadResult<UnityEngine.GameObject> result = PreloadAssetBundleLocal<UnityEngine.GameObject>(_names[i], _bundleInfo);
				// Failed is true exactly when uObject is null, so a missing asset leaves null in
				// its slot.
				prefabs[i] = result.Failed ? null : result.uObject;
			}
			return prefabs;
		}
	}
}

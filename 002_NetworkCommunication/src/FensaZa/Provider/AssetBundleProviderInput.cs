/*
 * Request parameters carrying a replaceable set of asset bundle infos and a loaded-bundle callback
 * that is exposed through a getter only.
 */
using FensaZa.Communication;
using SharedBaseLib.Core;

namespace FensaZa.Provider
{
	public class AssetBundleProviderInput : Params
	{
		public delegate void TAssetBundleLoaded(AssetBundleData.AssetBundleInfo _bunldeInfo);

		BBHashSet<AssetBundleData.AssetBundleInfo> m_assetBundles;
		/// <summary>
		/// The getter hands out the set itself, so changes made through it show up in these
		/// parameters.
		/// </summary>
		public BBHashSet<AssetBundleData.AssetBundleInfo> AssetBundles	{ get { return m_assetBundles; } set { m_assetBundles = value; } }

		TAssetBundleLoaded m_assetBundleLoaded;
		public TAssetBundleLoaded AssetBundleLoaded { get { return m_assetBundleLoaded; } }
	}
}

/*
 * Model a mission read fills: MissionDataProvider adds to this set each asset bundle that loaded
 * successfully.
 */
using FensaZa.Communication;
using SharedBaseLib.Core;

namespace FensaZa.Provider
{
	public class MissionData : Model
	{
		public BBHashSet<AssetBundleData.AssetBundleInfo> m_assetBundleInfo = new BBHashSet<AssetBundleData.AssetBundleInfo>();

		public void AddAssetBundle(AssetBundleData.AssetBundleInfo _assetBundleInfo)
		{
			m_assetBundleInfo.Add(_assetBundleInfo);
		}
    }
}

/*
 * Database entry stored under the name AnimatorDefinition that holds one animator prefab resource,
 * set from outside; Serialize reads or writes only that resource, and ClearCache releases it when
 * it is set.
 */
using Database;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Database
{
	[global::Database.Database("AnimatorDefinition")]
	public class AnimatorDef : DBEntry
	{
		private UnityResource m_Prefab;

		public AnimatorDef(AssetBundleData.AssetBundleInfo _assetBundleInfo)
			: base(_assetBundleInfo)
		{
		}

		public UnityResource AnimatorPrefab
		{
			set
			{
				m_Prefab = value;
			}
		}

		public override void Serialize(DataSerializerBase _s)
		{
			_s.Serialize(ref m_Prefab);
		}

		public override void ClearCache()
		{
			if (m_Prefab != null)
				m_Prefab.ClearCache();
		}
	}
}

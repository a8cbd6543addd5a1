/*
 * Database entry stored as EffectPackage that holds a list of effect elements, each with a prefab
 * resource, and a list of layer and state pairs. Serialize handles the elements and then the
 * states; ClearCache walks the elements and releases every prefab that is set.
 */
using System.Collections.Generic;


using SharedBaseLib.Serialization;


namespace Database
{
	[DatabaseAttribute("EffectPackage")]
	public class EffectPackage : DBEntry
	{
        #region Data
        private List<EffectPackageElement>	m_effectPackageElements;
		private List<EffectState>			m_effectStates;
        #endregion

        #region Accessors
		public EffectPackage( AssetBundleData.AssetBundleInfo _assetBundleInfo )
		: base( _assetBundleInfo )
		{
		}

		public List<EffectPackageElement>	Elements
		{
			set	{ m_effectPackageElements = value; }
		}
		public List<EffectState>			States
		{
			set	{ m_effectStates = value; }
		}
		#endregion
		#region Methods

		//----------------------------------------------------------------------------------------------------
		public override void Serialize( DataSerializerBase _s )
		{
			_s.SerializeList(ref m_effectPackageElements);
			_s.SerializeList(ref m_effectStates);
        }
		
		//----------------------------------------------------------------------------------------------------
		public override void ClearCache()
		{
			// Needs the element list to be set; a null list throws here, for example after
			// Elements = null.
			foreach(EffectPackageElement element in m_effectPackageElements)
			{
				if(element.PreFab != null)
					element.PreFab.ClearCache();
			}
		}
        #endregion
    }
}

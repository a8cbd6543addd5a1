/*
 * Database entry stored as AudioMixStateDefinition that holds a list of ducking rules, each an
 * AudioMixingGroupDef.DuckingInfo, plus a flag and one default rule. Like AudioMixingGroupDef it
 * implements IDuckingInfoListCarrier through DuckingInfos. The flag and the default rule are
 * write-only and reach the files only through Serialize.
 */
using System.Collections.Generic;

using SharedBaseLib.Serialization;

namespace Database
{
	[DatabaseAttribute("AudioMixStateDefinition")]
	public class AudioMixStateDef : DBEntry, IDuckingInfoListCarrier
	{       
        #region Data
        private List<AudioMixingGroupDef.DuckingInfo> m_duckingInfos;
        private bool m_useDefault;
        private AudioMixingGroupDef.DuckingInfo m_defaultState;
        #endregion

        #region Accessors
		
		public AudioMixStateDef( AssetBundleData.AssetBundleInfo _assetBundleInfo )
		: base( _assetBundleInfo )
		{
		}

        public List<AudioMixingGroupDef.DuckingInfo> DuckingInfos
	    {
            get { return m_duckingInfos; }
            set { m_duckingInfos = value; }
	    }

	    public bool UseDefault
	    {
            set { m_useDefault = value; }
	    }

        public AudioMixingGroupDef.DuckingInfo DefaultState
        {
            set { m_defaultState = value; }
        }
		#endregion

	    #region Methods

		//----------------------------------------------------------------------------------------------------
		public override void Serialize( SharedBaseLib.Serialization.DataSerializerBase _s )
		{
            // The order is list, flag, then default rule, and the data files must follow it.
            _s.SerializeList( ref m_duckingInfos );
            _s.Serialize( ref m_useDefault );
            _s.Serialize( ref m_defaultState );
        }
	    #endregion
    }
}

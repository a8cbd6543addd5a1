/*
 * Database entry stored as AudioMixingGroupDefinition that holds a group volume and a list of
 * ducking rules. Each rule is a nested DuckingInfo that names a mixing group by id and guid string
 * and gives a threshold, a volume to reduce to, and fade-in, stay and fade-out times. The rules
 * serialize themselves, so Serialize passes the list to SerializeList, and AudioMixStateDef reuses
 * the same rule type.
 */
using System.Collections.Generic;

using SharedBaseLib.Serialization;

namespace Database
{
	[DatabaseAttribute("AudioMixingGroupDefinition")]
	public class AudioMixingGroupDef : DBEntry, IDuckingInfoListCarrier
	{
        #region Data
        private float m_volume;
        private List<DuckingInfo> m_duckingInfos;
        #endregion

        #region Accessors
		
		public AudioMixingGroupDef( AssetBundleData.AssetBundleInfo _assetBundleInfo )
		: base( _assetBundleInfo )
		{
		}

		public float Volume
		{
			set { m_volume = value; }
		}

	    public List<DuckingInfo> DuckingInfos
	    {
            get { return m_duckingInfos; }
            set { m_duckingInfos = value; }
	    }
		#endregion

	    #region Methods

		//----------------------------------------------------------------------------------------------------
		public override void Serialize( SharedBaseLib.Serialization.DataSerializerBase _s )
		{
			// The volume comes before the list, and the data files follow this order.
			_s.Serialize( ref m_volume );
            _s.SerializeList( ref m_duckingInfos );
        }
        #endregion

        #region DuckingInfo
        /// <summary>
        /// One ducking rule. Its fields can only be set from outside, so they are read only through
        /// serialization.
        /// </summary>
        public class DuckingInfo : SharedBaseLib.Serialization.DataSerializableBase
        {
            #region Data
            private string	m_mixingGroupGuidString;
            private GameID	m_mixingGroup;
            private float	m_threshold;

            private float	m_volumeReduceTo;

            private float	m_fadeInTime;

            private float	m_fadeStayTime;

            private float	m_fadeOutTime;
			#endregion

			#region Lifecycle management
			public DuckingInfo() { }

			/// <summary>
			/// Copies every setting except the guid string, which is left null, so a copy names its
			/// group only by the GameID.
			/// </summary>
			public DuckingInfo(DuckingInfo _other)
			{
				m_mixingGroupGuidString = null;
				m_mixingGroup = _other.m_mixingGroup;
				m_threshold = _other.m_threshold;
				m_volumeReduceTo = _other.m_volumeReduceTo;
				m_fadeInTime = _other.m_fadeInTime;
				m_fadeStayTime = _other.m_fadeStayTime;
				m_fadeOutTime = _other.m_fadeOutTime;
			}
			#endregion
			#region Accessors

			public string MixingGroupGuidString
			{
			    set
				{
				    m_mixingGroupGuidString = value;
				}
			}

			public GameID MixingGroup
			{
			    set
				{
				    m_mixingGroup = value;
				}
			}

			public float Threshold
			{
			    set
				{
				    m_threshold = value;
				}
			}

			public float VolumeReduceTo
			{
			    set
				{
				    m_volumeReduceTo = value;
				}
			}

			public float FadeInTime
			{
			    set
				{
				    m_fadeInTime = value;
				}
			}

			public float FadeStayTime
			{
			    set
				{
				    m_fadeStayTime = value;
				}
			}

			public float FadeOutTime
			{
			    set
				{
				    m_fadeOutTime = value;
				}
			}
			#endregion			// Accessors

			#region Methods
			/// <summary>
			/// Fills this rule in place from the caller's reader, using a read-mode serializer and
			/// SerializeInternal's field order.
			/// </summary>
			public void Read(IDataReader _dataReader)
			{
				DataSerializer dataSerializer = new DataSerializer(DataSerializerBase.EMode.Read, _dataReader);
				SerializeInternal(dataSerializer);
			}
			#endregion

            protected override void SerializeInternal( SharedBaseLib.Serialization.DataSerializerBase _s, object _customData = null )
            {
                // The order is group id, guid string, threshold, target volume, then the three
                // fade times; Read and the data files depend on it.
                _s.Serialize( ref m_mixingGroup );

                _s.Serialize( ref m_mixingGroupGuidString );
                _s.Serialize( ref m_threshold );
                _s.Serialize( ref m_volumeReduceTo );
                _s.Serialize( ref m_fadeInTime );
                _s.Serialize( ref m_fadeStayTime );
                _s.Serialize( ref m_fadeOutTime );
            }
        }
#endregion 
    }
}

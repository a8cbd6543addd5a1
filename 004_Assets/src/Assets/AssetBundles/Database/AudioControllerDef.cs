using System.Collections.Generic;

using SharedBaseLib.Serialization;

using Assets.Scripts.Audio;

namespace Database
{
	[DatabaseAttribute("AudioControllerDefinition")]
	public class AudioControllerDef : DBEntry
	{
        #region Data
		private int					m_priority;
        private bool                m_ignoreSlowMotion;
        private ELayer              m_channel;
        private EPlayBehaviour      m_playBehaviour;
        private GameID				m_mixingGroupGameId;
        private string				m_mixingGroupGuidString;
        private List<SoundProperty> m_soundProperties;
        private string				m_assetPath;
        private string				m_assetPathWithoutFirstAssetFolder;
        private string				m_audioControllerAssetPathGuid;
        #endregion

        #region Accessors

		public AudioControllerDef( AssetBundleData.AssetBundleInfo _assetBundleInfo )
		: base( _assetBundleInfo )
		{
		}
		
		public int Priority
		{
			set
			{
				m_priority = value;
			}
		}

		public bool IgnoreSlowMotion
		{
			set
			{
				m_ignoreSlowMotion = value;
			}
		}

		public ELayer Channel
		{
			set
			{
				m_channel = value;
			}
		}

		public EPlayBehaviour PlayBehaviour
		{
			set
			{
				m_playBehaviour = value;
			}
		}

		public GameID MixingGroupGameId
		{
			set
			{
				m_mixingGroupGameId = value;
			}
		}

		public string MixingGroupGuidString
		{
			set
			{
				m_mixingGroupGuidString = value;
			}
		}

		private List<SoundProperty> SoundProperties
		{
			set
			{
				m_soundProperties = value;
			}
		}

		private string AssetPath
		{
			set
			{
				m_assetPath = value;
			}
		}

        private string AssetPathWithoutFirstAssetFolder
	    {
            set
            {
                m_assetPathWithoutFirstAssetFolder = value;
            }
	    }

        private string AudioControllerAssetPathGuid
	    {
            set
            {
                m_audioControllerAssetPathGuid = value;
            }
	    }
	    #endregion

	    #region Methods

		//----------------------------------------------------------------------------------------------------
		public override void Serialize( SharedBaseLib.Serialization.DataSerializerBase _s )
		{
			_s.SerializeList( ref m_soundProperties );

			_s.Serialize( ref m_priority );
            _s.Serialize( ref m_ignoreSlowMotion );
            _s.Serialize( ref m_channel );
            _s.Serialize( ref m_playBehaviour );

			_s.Serialize( ref m_mixingGroupGameId );

			_s.Serialize( ref m_audioControllerAssetPathGuid );
            _s.Serialize( ref m_assetPath );
            _s.Serialize( ref m_assetPathWithoutFirstAssetFolder );
        }
	    #endregion

        #region Sound Properties
        public class SoundProperty : SharedBaseLib.Serialization.DataSerializableBase
        {
            #region Data

            public GameID GameID;
            private string	m_soundGuid;
            
            private float	m_randomWeight;

            private float	m_volume;

            private bool	m_useRandomVolume;
            private float	m_randomVolumeMin;
            private float	m_randomVolumeMax;
            
            private float	m_pitch;
            private bool	m_useRandomPitch;
            private float	m_randomPitchMin;
            private float	m_randomPitchMax;
			#endregion

			#region Accessors
			
			public SoundProperty() {}

            public string SoundGuid
			{
                set
				{
                    m_soundGuid = value;
				}
			}
	     
			public float RandomWeight
			{
			    set
				{
				    m_randomWeight = value;
				}
			}

			public float Volume
			{
			    set
				{
				    m_volume = value;
				}
			}

			public bool UseRandomVolume
			{
			    set
				{
				    m_useRandomVolume = value;
				}
			}

			public float RandomVolumeMin
			{
			    set
				{
				    m_randomVolumeMin = value;
				}
			}

			public float RandomVolumeMax
			{
			    set
				{
				    m_randomVolumeMax = value;
				}
			}

			public float Pitch
			{
			    set
				{
				    m_pitch = value;
				}
			}

			public bool UseRandomPitch
			{
			    set
				{
				    m_useRandomPitch = value;
				}
			}

			public float RandomPitchMin
			{
			    set
				{
				    m_randomPitchMin = value;
				}
			}

			public float RandomPitchMax
			{
			    set
				{
				    m_randomPitchMax = value;
				}
			}

			#endregion			// Accessors

			#region Methods

			public void Read(IDataReader _dataReader)
			{
				SharedBaseLib.Serialization.DataSerializer dataSerializer = new SharedBaseLib.Serialization.DataSerializer(SharedBaseLib.Serialization.DataSerializerBase.EMode.Read, _dataReader);
				SerializeInternal(dataSerializer);
			}

			#endregion

            protected override void SerializeInternal( SharedBaseLib.Serialization.DataSerializerBase _s, object _customData = null )
            {
                _s.Serialize( ref GameID );

                _s.Serialize( ref m_soundGuid );
                _s.Serialize( ref m_randomWeight );
                _s.Serialize( ref m_volume );
                _s.Serialize( ref m_useRandomVolume );
                _s.Serialize( ref m_randomVolumeMin );
                _s.Serialize( ref m_randomVolumeMax );
                _s.Serialize( ref m_pitch );
                _s.Serialize( ref m_useRandomPitch );
                _s.Serialize( ref m_randomPitchMin );
                _s.Serialize( ref m_randomPitchMax );
            }
        }
        #endregion
    }
}

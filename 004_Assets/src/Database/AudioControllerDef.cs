/*
 * Database entry stored as AudioControllerDefinition that describes how one audio controller
 * plays: a priority, whether slow motion is ignored, a layer channel, a play behaviour, a mixing
 * group id, asset path strings and a list of sound variants. Each variant is a nested
 * SoundProperty with its own id, weight, volume and pitch settings, and it serializes itself, so
 * the entry's Serialize can hand the whole list to SerializeList. SoundProperty.Read also lets a
 * single variant be read from a reader.
 */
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
			get { return m_priority; }
			set
			{
				m_priority = value;
			}
		}

		public bool IgnoreSlowMotion
		{
			get { return m_ignoreSlowMotion; }
			set
			{
				m_ignoreSlowMotion = value;
			}
		}

		public ELayer Channel
		{
			get { return m_channel; }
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
			get { return m_mixingGroupGameId; }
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

		public List<SoundProperty> SoundProperties
		{
			get { return m_soundProperties; }
			// Callers can edit the list but not replace it; Serialize can replace it through the
			// field when reading.
			private set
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
			// The read and write order must match the data files: the variant list, four settings,
			// the group id, then the guid and the two paths. Moving one call shifts every field
			// after it.
			_s.SerializeList( ref m_soundProperties );

			_s.Serialize( ref m_priority );
            _s.Serialize( ref m_ignoreSlowMotion );
            // The enums here use plain Serialize, not the Serialize32 used by the other entries;
            // changing the overload changes which read method handles the stored value.
            _s.Serialize( ref m_channel );
            _s.Serialize( ref m_playBehaviour );

			_s.Serialize( ref m_mixingGroupGameId );

			_s.Serialize( ref m_audioControllerAssetPathGuid );
            _s.Serialize( ref m_assetPath );
            _s.Serialize( ref m_assetPathWithoutFirstAssetFolder );
        }
	    #endregion

        #region Sound Properties
        /// <summary>
        /// One sound variant of the controller. It serializes itself, which lets the outer
        /// Serialize treat the list with SerializeList.
        /// </summary>
        public class SoundProperty : SharedBaseLib.Serialization.DataSerializableBase
        {
            #region Data

            /// <summary>
            /// Unlike the other fields this one is public, so outside code can read and change the
            /// variant's id directly; it is the first value stored.
            /// </summary>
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
			    get { return m_volume; }
			    set
				{
				    m_volume = value;
				}
			}

			/// <summary>
			/// Getters expose the volume and pitch settings with their random flags and bounds,
			/// while the guid and the weight can only be set.
			/// </summary>
			public bool UseRandomVolume
			{
			    get { return m_useRandomVolume; }
			    set
				{
				    m_useRandomVolume = value;
				}
			}

			public float RandomVolumeMin
			{
			    get { return m_randomVolumeMin; }
			    set
				{
				    m_randomVolumeMin = value;
				}
			}

			public float RandomVolumeMax
			{
			    get { return m_randomVolumeMax; }
			    set
				{
				    m_randomVolumeMax = value;
				}
			}

			public float Pitch
			{
			    get { return m_pitch; }
			    set
				{
				    m_pitch = value;
				}
			}

			public bool UseRandomPitch
			{
			    get { return m_useRandomPitch; }
			    set
				{
				    m_useRandomPitch = value;
				}
			}

			public float RandomPitchMin
			{
			    get { return m_randomPitchMin; }
			    set
				{
				    m_randomPitchMin = value;
				}
			}

			public float RandomPitchMax
			{
			    get { return m_randomPitchMax; }
			    set
				{
				    m_randomPitchMax = value;
				}
			}

			#endregion			// Accessors

			#region Methods

			/// <summary>
			/// Wraps the caller's reader in a read-mode serializer and fills this object in place,
			/// reading the fields in SerializeInternal's order; the reader must be positioned at a
			/// variant's data.
			/// </summary>
			public void Read(IDataReader _dataReader)
			{
				SharedBaseLib.Serialization.DataSerializer dataSerializer = new SharedBaseLib.Serialization.DataSerializer(SharedBaseLib.Serialization.DataSerializerBase.EMode.Read, _dataReader);
				SerializeInternal(dataSerializer);
			}

			#endregion

            protected override void SerializeInternal( SharedBaseLib.Serialization.DataSerializerBase _s, object _customData = null )
            {
                // The id comes first, then ten settings: the guid, the weight, the volume with its
                // random flag and range, and the pitch with its random flag and range. Read and
                // the data files depend on this order.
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

/*
 * Copies one sound entry of an AudioControllerDef. The sound id becomes an SRawSoundLoadDef,
 * volume and pitch are copied, and each random range is kept only when its flag is set.
 */
using UnityEngine;
using Database;

namespace Assets.Scripts.Audio
{
    public class RawSoundProperty
    {
        public bool UseRandomVolume { private set; get; }
        /// <summary>
        /// The constructor always overwrites this start value with the config's volume.
        /// </summary>
        private float m_volume = 1f;
        private readonly float m_randomVolumeMin;
        private readonly float m_randomVolumeMax;

        public bool UseRandomPitch { private set; get; }
        private float m_pitch = 1f;
        private readonly float m_randomPitchMin;
        private readonly float m_randomPitchMax;

        public SRawSoundLoadDef SoundLoadDef { private set; get; }

        public RawSoundProperty(AudioControllerDef.SoundProperty _config)
        {
            SoundLoadDef = new SRawSoundLoadDef(_config.GameID);
            m_volume = _config.Volume;
            m_pitch = _config.Pitch;
            if (_config.UseRandomVolume) {
                UseRandomVolume = true;
                // When the flag is off, min and max keep their default 0, since readonly fields
                // can be set only in the constructor.
                m_randomVolumeMin = _config.RandomVolumeMin;
                m_randomVolumeMax = _config.RandomVolumeMax;
            }
            if (_config.UseRandomPitch) {
                UseRandomPitch = true;
                m_randomPitchMin = _config.RandomPitchMin;
                m_randomPitchMax = _config.RandomPitchMax;
            }
        }
    }
}

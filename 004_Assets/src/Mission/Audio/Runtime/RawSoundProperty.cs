using UnityEngine;
using Database;

namespace Assets.Scripts.Audio
{
    public class RawSoundProperty
    {
        public bool UseRandomVolume { private set; get; }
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
            SoundLoadDef = new SRawSoundLoadDef(_config.Sound.RawSoundVariations[Random.Range(0, _config.Sound.RawSoundVariations.Count)]);
            m_volume = _config.Volume;
            m_pitch = _config.Pitch;
            if (_config.RandomVolume.Active) {
                UseRandomVolume = true;
                m_randomVolumeMin = _config.RandomVolume.Min;
                m_randomVolumeMax = _config.RandomVolume.Max;
            }
            if (_config.RandomPitch.Active) {
                UseRandomPitch = true;
                m_randomPitchMin = _config.RandomPitch.Min;
                m_randomPitchMax = _config.RandomPitch.Max;
            }
        }
    }
}

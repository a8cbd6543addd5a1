using System.Collections.Generic;
using UnityEngine;
using Database;

namespace Assets.Scripts.Audio
{
    public class AudioController
    {
        public GameID Id { private set; get; }

        public List<SRawSoundLoadDef> RawSounds;

        private List<RawSoundProperty> m_rawSoundProperties = new List<RawSoundProperty>();

        private float m_volume;
        public float Volume { set { m_volume = value; } }

        public ELayer Layer { private set; get; }

        public GameID MixingGroups { private set; get; }

        public int Priority { private set; get; }

        public bool IgnoreSlowMotion { private set; get; }

        private IAudioPlayBehaviour m_audioPlayBehaviour;
        public IAudioPlayBehaviour AudioPlayBehaviour
        {
            set { m_audioPlayBehaviour = value; }
        }

        public AudioController(AudioControllerDef _def)
        {
            Id = _def.GameID;
            RawSounds = null;
            m_volume = 1f; // note: the definition keeps the volume per sound property
            Layer = _def.Channel;
            MixingGroups = _def.MixingGroupGameId;
            Priority = _def.Priority;
            IgnoreSlowMotion = _def.IgnoreSlowMotion;
            AudioPlayBehaviour = new AudioPlayBehaviourRandom(_def.SoundProperties);
        }
    }
}

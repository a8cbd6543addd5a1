using System.Collections.Generic;
using UnityEngine;
using Database;

namespace Assets.Scripts.Audio
{
    /// <summary>
    /// Runtime form of an AudioControllerDef, holding its id, layer, mixing group, priority and the
    /// sound properties that the play behaviour picks from.
    /// </summary>
    public class AudioController
    {
        public GameID Id { private set; get; }

        public List<SRawSoundLoadDef> RawSounds;

        private List<RawSoundProperty> m_rawSoundProperties = new List<RawSoundProperty>();

        private float m_volume;
        public float Volume { get { return m_volume; } set { m_volume = value; } }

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
            // Without sound properties the list stays empty, and NextSound then returns Invalid.
            if (_def.SoundProperties != null)
            {
                foreach (AudioControllerDef.SoundProperty property in _def.SoundProperties)
                {
                    m_rawSoundProperties.Add(new RawSoundProperty(property));
                }
            }
        }

        /// <summary> A controller for the definition of this id in the game database, or null when it has none. </summary>
        public static AudioController FindAudioControllerWithId(GameID _id)
        {
            // FindObjectOfType searches the loaded objects on every call, so this lookup is not
            // cheap.
            Startup startup = Object.FindObjectOfType<Startup>();
            // Null when there is no Startup, no database, or the entry is not an
            // AudioControllerDef.
            AudioControllerDef def = startup != null && startup.GameDB != null ? startup.GameDB.GetEntry(_id) as AudioControllerDef : null;
            return def != null ? new AudioController(def) : null;
        }

        /// <summary> True when the controller plays in this mixing group. </summary>
        public bool BelongsToGroup(GameID _mixingGroup)
        {
            return MixingGroups == _mixingGroup;
        }

        /// <summary> The next sound to play, as the play behaviour picks it; invalid when the controller has none. </summary>
        public SRawSoundLoadDef NextSound()
        {
            if (m_audioPlayBehaviour == null || m_rawSoundProperties.Count == 0)
            {
                return SRawSoundLoadDef.Invalid;
            }
            // The clamp keeps the index in range. With 3 properties, 5 becomes 2 and -1 becomes 0.
            int index = m_audioPlayBehaviour.Take.Index;
            return m_rawSoundProperties[Mathf.Clamp(index, 0, m_rawSoundProperties.Count - 1)].SoundLoadDef;
        }

        /// <summary> Unloads the controller's sounds. </summary>
        public void Unload()
        {
            // Without a play behaviour there is nothing to unload through.
            if (m_audioPlayBehaviour == null)
            {
                return;
            }
            foreach (RawSoundProperty property in m_rawSoundProperties)
            {
                m_audioPlayBehaviour.Unload(property.SoundLoadDef);
            }
        }
    }
}

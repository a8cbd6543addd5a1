namespace Assets.Scripts.Audio
{
    using System.Collections.Generic;
    using UnityEngine;

    /**
     *  Provides AudioSources due to the stupid gui constraints(??),
     *  and takes them back, marks them unused then.
     */
    public class AudioSourceFactory
    {
        /**
         *  Assumes _unusedAudioSourcesParent as a holder and
         *  collects every AudioSource for later use.
         */
        public AudioSourceFactory(Transform _unusedAudioSourcesParent)
        {
            // Takes the AudioSources on the holder object itself, not on its children. All share
            // the holder's AudioThreeDSource and start unused.
            m_unusedAudioSourcesParent = _unusedAudioSourcesParent;
            m_items = new List<Item>();

            AudioSource[] audioSources = _unusedAudioSourcesParent.GetComponents<AudioSource>();
            foreach (AudioSource audioSource in audioSources)
            {
                m_items.Add(new Item
                {
                    Channel = audioSource,
                    IsUsed = false,
                    ParentTracker = _unusedAudioSourcesParent.GetComponent<AudioThreeDSource>()
                });
            }
        }

        private readonly List<Item> m_items;
        private readonly Transform m_unusedAudioSourcesParent;

        /// <summary> The audio sources the factory holds. </summary>
        public IEnumerable<AudioSource> GetAction()
        {
            foreach (Item item in m_items)
            {
                yield return item.Channel;
            }
        }

        /// <summary>
        /// Only a used item is taken back, so a second give-back does nothing, and unknown sources
        /// are ignored. The source returns under the holder.
        /// </summary>
        public void GiveBack(AudioSource _audioSource)
        {
            for (int i = 0; i < m_items.Count; ++i)
            {
                if (m_items[i].Channel.Equals(_audioSource)
                    && m_items[i].IsUsed) // note: prevent giving backs multiple uses of the same
                {
                    _audioSource.gameObject.transform.parent = m_unusedAudioSourcesParent;
                    m_items[i].IsUsed = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Copies only these fields; others, such as spatial blend, keep the copy's values.
        /// </summary>
        public static void CopyFromTemplate(AudioSource _template, AudioSource _copy)
        {
            // note: copy actually non-template settings e.g. clip
            _copy.clip = _template.clip;
            _copy.volume = _template.volume;
            _copy.pitch = _template.pitch;
            _copy.loop = _template.loop;
            _copy.priority = _template.priority;
            _copy.mute = _template.mute;
            _copy.rolloffMode = _template.rolloffMode;
            _copy.minDistance = _template.minDistance;
            _copy.maxDistance = _template.maxDistance;
            _copy.dopplerLevel = _template.dopplerLevel;
            _copy.spread = _template.spread;
        }

        private class Item
        {
            public AudioSource Channel;
            public AudioThreeDSource ParentTracker;
            public bool IsUsed;
        }

    }
}

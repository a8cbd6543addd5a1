/*
 * Walks a snapshot of a pool's audio channels, passing over entries that are null or whose Unity
 * objects are destroyed.
 */
namespace Assets.Scripts.Audio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Goes over the channels of a pool; disposed at the end of the walk.
    /// </summary>
    public class SwitchChannelsToEnumerator : IEnumerator<AudioSource>
    {
        private readonly List<AudioSource> m_channels;
        private int m_index = -1;

        public SwitchChannelsToEnumerator(IEnumerable<AudioSource> _channels)
        {
            // The list is copied here, so changes to the source after construction do not change
            // the walk.
            m_channels = new List<AudioSource>(_channels);
        }

        public AudioSource Current
        {
            // Before the first MoveNext, or once the walk has ended, the index is outside the list
            // and the list throws.
            get { return m_channels[m_index]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            // The pre-increment moves the index from -1 to 0 on the first call. Missing or
            // destroyed channels are skipped.
            while (++m_index < m_channels.Count)
            {
                if (m_channels[m_index] != null)
                {
                    return true;
                }
            }
            return false;
        }

        public void Reset()
        {
            m_index = -1;
        }

        public void Dispose()
        {
            // With the index set to Count, every later MoveNext returns false until Reset is
            // called.
            m_index = m_channels.Count;
        }
    }
}
